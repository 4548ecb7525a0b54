// Stands in for Microsoft's Small Basic runtime: the Text operations the program calls.
namespace Microsoft.SmallBasic.Library
{
  public static class Text
  {
    public static Primitive GetLength(Primitive text) => text.ToString().Length;

    public static Primitive Append(Primitive text1, Primitive text2) => text1.ToString() + text2.ToString();
  }
}
