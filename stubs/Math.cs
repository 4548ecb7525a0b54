// Stands in for Microsoft's Small Basic runtime: the Math operations the program calls.
namespace Microsoft.SmallBasic.Library
{
  public static class Math
  {
    public static Primitive SquareRoot(Primitive number) => number.Number < 0 ? 0 : System.Math.Sqrt((double)number.Number);

    public static Primitive Floor(Primitive number) => new Primitive(decimal.Floor(number.Number));

    public static Primitive Abs(Primitive number) => new Primitive(System.Math.Abs(number.Number));

    public static Primitive Power(Primitive baseNumber, Primitive exponent) =>
      System.Math.Pow((double)baseNumber.Number, (double)exponent.Number);
  }
}
