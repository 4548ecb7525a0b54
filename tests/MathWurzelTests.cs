/*
 * Runs the built MathWurzel program as a separate dotnet process, feeds it scripted console input
 * and checks the German text it prints and its exit code. Every test goes through Run, which sends
 * its lines joined by newlines, closes standard input and waits at most ten seconds. Counts come
 * from splitting the output on a phrase and subtracting one, which gives how often that phrase
 * appears. The console stub pauses by reading a whole line when input is redirected, so empty
 * strings in the scripts can serve to get past pauses.
 */
using System;
using System.Diagnostics;
using System.IO;

public class MathWurzelTests
{
  private const string Prompt = "Bitte Zahl eingeben: ";
  private const string Menu = "Sie haben folgende Auswahlmöglichkeiten:";
  private const string WrongInput = "FEHLER! Wiederholen Sie die Eingabe.";

  // Starts the built program, types the input (a line each), and returns all it printed and its exit code.
  private static (string Output, int ExitCode) Run(params string[] lines)
  {
    // MathWurzel.dll is looked for next to the test assembly, in AppContext.BaseDirectory.
    var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "MathWurzel.dll"))
    {
      RedirectStandardInput = true,
      RedirectStandardOutput = true,
    };
    using var process = Process.Start(start)!;
    // Reading standard output starts before any input is written, so a program that fills the
    // output pipe cannot stall while the test is still writing.
    var output = process.StandardOutput.ReadToEndAsync();
    process.StandardInput.Write(string.Join("\n", lines) + "\n");
    // Closing the stream ends the input, so a read past the script gets end of input instead of
    // waiting forever.
    process.StandardInput.Close();
    if (!process.WaitForExit(10000))
    {
      // Kill(true) also ends child processes, and Assert.Fail then throws, so the return below is
      // not reached after a timeout.
      process.Kill(true);
      Assert.Fail("The program did not end within 10 seconds.");
    }
    // Result blocks until the child has closed its output, which has happened once it exited.
    return (output.Result, process.ExitCode);
  }

  [Fact]
  public void StartsAndClosesThroughTheMenu()
  {
    // Choice 3 ends the program, and the exit code 0 comes from Program.End, which the stub maps
    // to Environment.Exit(0).
    var (output, exitCode) = Run("16", "3", "");

    Assert.StartsWith("Um zu erfahren, welche Zahl man mit sich selbst multiplizieren muss,", output);
    Assert.Contains(Prompt, output);
    Assert.Contains("Vielen Dank für die Verwnedung dieses Programmes", output);
    Assert.Equal(0, exitCode);
  }

  [Fact]
  public void PrintsTheRootExactOrToThreeDecimals()
  {
    // 16 has an exact root, while the root of 2 is shown to three decimals followed by "...".
    var (output, _) = Run("16", "2", "2", "3", "");

    Assert.Contains("Das Ergebnis ist genau 4.", output);
    Assert.Contains("Das Ergebnis ist etwa 1.414...", output);
  }

  [Fact]
  public void RefusesNegativeTooLargeAndEmptyNumbers()
  {
    // Three entries are refused: -4, a 41-digit number beyond decimal's range of about 7.9e28, and
    // an empty line. Each is followed by an empty line, and 16 answers the fourth prompt.
    var (output, _) = Run("-4", "", "1" + new string('0', 40), "", "", "", "16", "3", "");

    Assert.Equal(3, output.Split("FEHLER! Aus der von Ihnen gewählten Zahl kann keine Wurzel gezogen werden.").Length - 1);
    Assert.Equal(4, output.Split(Prompt).Length - 1);
  }

  [Fact]
  public void ShowsBisectionAndHeronWithTheProposedBounds()
  {
    // With bounds 1 and 2 for the number 2, the first bisection row has midpoint 1.5, whose square
    // 2.25 exceeds 2. The Heron row shows 1.41666 and 2 / 1.41666 ≈ 1.41177.
    var (output, _) = Run("2", "1", "1", "x", "");

    Assert.Contains("01   1.00000           2.00000            1.50000       2.25000", output);
    Assert.Contains("1.41666           1.41177             2.00692", output);
    Assert.Contains("Die Wurzel aus 2 ist etwa: 1.43750", output);
    Assert.Contains("Die Wurzel aus 2 ist etwa: 1.41666", output);
  }

  [Fact]
  public void TakesOwnBoundsOnlyWhenTheyEncloseTheRoot()
  {
    // Bounds are taken only when they enclose the root of 10, about 3.162. The asserted row
    // belongs to bounds 2 and 4, with midpoint 3 and square 9.
    var (output, _) = Run("10", "1", "3", "", "1", "2", "4", "5", "", "2", "2", "4", "x", "");
    // Bounds 1.4 and 1.43 enclose the root of 2, since 1.96 < 2 < 2.0449, and their midpoint is
    // 1.415.
    var (closeBounds, _) = Run("2", "1", "2", "1.4", "1.43", "x", "");

    Assert.Equal(2, output.Split(WrongInput).Length - 1);
    Assert.Equal(2, output.Split(Menu).Length - 1);
    Assert.Equal(3, output.Split("Wollen Sie diese Werte beibehalten?").Length - 1);
    Assert.Contains("01   2.00000           4.00000            3.00000       9.00000", output);
    Assert.Contains("Die Wurzel aus 2 ist etwa: 1.41500", closeBounds);
    Assert.Contains("Die Wurzel aus 2 ist etwa: 1.40000", closeBounds);
  }

  [Fact]
  public void GivesUpOnANumberTooLargeForTheMethods()
  {
    // A 12-digit number must draw the abort message exactly twice.
    var (output, _) = Run("123456789012", "1", "1", "x", "");

    Assert.Equal(2, output.Split("ABBRUCH! Ihre Zahl war zu groß!").Length - 1);
  }

  [Fact]
  public void RepeatsTheMenuOnAWrongChoiceAndAsksForANewNumber()
  {
    // Choice 5 is out of range, so it gives one error and a repeated menu. Choice 2 then leads to
    // a second number prompt.
    var (output, _) = Run("16", "5", "", "2", "16", "3", "");

    Assert.Equal(1, output.Split(WrongInput).Length - 1);
    Assert.Equal(3, output.Split(Menu).Length - 1);
    Assert.Equal(2, output.Split(Prompt).Length - 1);
  }

  [Fact]
  public void AsksForANewNumberOrEndsAfterTheMethods()
  {
    // The number 0 is entered at two prompts, and its exact root must be printed four times in
    // all.
    var (output, exitCode) = Run("0", "1", "1", "1", "0", "1", "1", "x", "");

    Assert.Equal(4, output.Split("Die Wurzel aus 0 ist genau: 0").Length - 1);
    Assert.Equal(2, output.Split(Prompt).Length - 1);
    Assert.Contains("Dieses Programm entstand durch Jan K. und PB.\n", output);
    Assert.Equal(0, exitCode);
  }
}
