// Stands in for Microsoft's Small Basic runtime: the text window is this process's console.
using System;

namespace Microsoft.SmallBasic.Library
{
  public static class TextWindow
  {
    public static Primitive Title
    {
      set { Console.Title = value.ToString(); }
    }

    public static Primitive ForegroundColor
    {
      set { Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true); }
    }

    public static void Write(Primitive data) => Console.Write(data.ToString());

    public static void WriteLine(Primitive data) => Console.WriteLine(data.ToString());

    public static Primitive Read() => Console.ReadLine();

    /// <summary>
    /// Any trimmed line comes back here, text included, whereas Small Basic's ReadNumber accepts
    /// only numeric keystrokes.
    /// </summary>
    public static Primitive ReadNumber() => Console.ReadLine().Trim();

    public static void Clear() => Console.Clear();

    public static void PauseWithoutMessage()
    {
      if (Console.IsInputRedirected)
      {
        Console.ReadLine();
      }
      else
      {
        Console.ReadKey(true);
      }
    }

    public static void PauseIfVisible() => PauseWithoutMessage();
  }
}
