// Stands in for Microsoft's Small Basic runtime: a console needs no set-up or tear-down, so both calls do nothing.
namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
    }

    public static void EndProgram()
    {
    }
  }
}
