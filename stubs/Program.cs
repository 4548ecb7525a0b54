// Stands in for Microsoft's Small Basic runtime: the end of the program.
using System;

namespace Microsoft.SmallBasic.Library
{
  public static class Program
  {
    public static void End() => Environment.Exit(0);
  }
}
