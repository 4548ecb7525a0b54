// Stands in for Microsoft's Small Basic runtime: a value held as text, a decimal number when the text parses as one.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// This stub keeps every value as plain text and has no array storage, whereas Small Basic's
  /// Primitive can also hold an array.
  /// </summary>
  public struct Primitive
  {
    private readonly string text;

    private Primitive(string text)
    {
      this.text = text;
    }

    internal Primitive(decimal number)
    {
      text = number.ToString(CultureInfo.InvariantCulture);
    }

    private bool IsNumber => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

    internal decimal Number => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal number) ? number : 0;

    public static implicit operator Primitive(string text) => new Primitive(text);

    public static implicit operator Primitive(int number) => new Primitive(number);

    public static implicit operator Primitive(double number) => new Primitive((decimal)number);

    public static Primitive operator +(Primitive left, Primitive right) =>
      left.IsNumber && right.IsNumber ? new Primitive(left.Number + right.Number) : new Primitive(left.text + right.text);

    public static Primitive operator -(Primitive left, Primitive right) => new Primitive(left.Number - right.Number);

    public static Primitive operator *(Primitive left, Primitive right) => new Primitive(left.Number * right.Number);

    public static Primitive operator /(Primitive left, Primitive right) => new Primitive(left.Number / right.Number);

    public static Primitive operator <(Primitive left, Primitive right) => Truth(left.Number < right.Number);

    public static Primitive operator >(Primitive left, Primitive right) => Truth(left.Number > right.Number);

    public static Primitive operator <=(Primitive left, Primitive right) => Truth(left.Number <= right.Number);

    public static Primitive operator >=(Primitive left, Primitive right) => Truth(left.Number >= right.Number);

    public static Primitive operator ==(Primitive left, Primitive right) =>
      Truth(left.IsNumber && right.IsNumber ? left.Number == right.Number : left.text == right.text);

    public static Primitive operator !=(Primitive left, Primitive right) => Truth(!ConvertToBoolean(left == right));

    public static Primitive op_And(Primitive left, Primitive right) => Truth(ConvertToBoolean(left) && ConvertToBoolean(right));

    public static Primitive op_Or(Primitive left, Primitive right) => Truth(ConvertToBoolean(left) || ConvertToBoolean(right));

    public static bool ConvertToBoolean(Primitive value) => value.text == "True";

    private static Primitive Truth(bool value) => value ? "True" : "False";

    public override string ToString() => text;
  }
}
