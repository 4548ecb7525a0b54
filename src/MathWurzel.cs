/*
 * Runs an interactive German-language square-root trainer in the Small Basic text window. The
 * outer loop reads a number, rejects negative or uncomputable input, and shows the library square
 * root, exact when it has at most three decimals and truncated otherwise. A menu then offers three
 * choices: approximate the root, enter a new number, or quit. Approximation first asks for a pair
 * of bounds, either the suggested integers around the root or the user's own. It then prints a
 * bisection table and a Heron-method table, each stopping once the square of the estimate is
 * within 0.1 of the input or after 80 rows. All state lives in static Primitive fields that the
 * single method reuses across passes.
 */
using Microsoft.SmallBasic.Library;


/// <summary>
/// Holds the whole program as one entry method plus static fields, so every value persists between
/// loop passes until it is overwritten.
/// </summary>
internal sealed class _SmallBasicProgram
{
  /// <summary>
  /// The number the user entered; every check and both approximation methods compare their squares
  /// against it.
  /// </summary>
  private static Primitive num1;
  /// <summary>
  /// The library square root of num1, used for the "exact or about" display and as the fallback
  /// answer when an approximation gives up.
  /// </summary>
  private static Primitive num2;
  private static Primitive i;
  /// <summary>
  /// The left bound from the bounds dialog; it stays unchanged through bisection and later seeds
  /// the Heron start value.
  /// </summary>
  private static Primitive u1;
  /// <summary>
  /// The right bound; bisection overwrites it as the interval shrinks, so Heron sees the narrowed
  /// value.
  /// </summary>
  private static Primitive o;
  private static Primitive hm;
  /// <summary>
  /// The bisection left bound: starts as u1 truncated to five decimals and moves up whenever the
  /// midpoint square is too small.
  /// </summary>
  private static Primitive u;
  /// <summary>
  /// Midpoint of the current bisection interval, truncated to five decimals.
  /// </summary>
  private static Primitive m;
  /// <summary>
  /// Square of the current estimate, truncated to five decimals, compared against num1 with a 0.1
  /// tolerance.
  /// </summary>
  private static Primitive q;
  /// <summary>
  /// Bisection row counter, shown zero-padded; later reused to read the final "new number or quit"
  /// answer.
  /// </summary>
  private static Primitive z;
  private static Primitive a;
  private static Primitive b;
  /// <summary>
  /// Starts as padding for the bisection header, then becomes the Heron row counter.
  /// </summary>
  private static Primitive c;
  private static Primitive y;
  /// <summary>
  /// Current Heron estimate for one side of a square whose area is num1.
  /// </summary>
  private static Primitive s;
  private static Primitive d;
  /// <summary>
  /// Runs the full session: input validation, result display, menu, bounds dialog, bisection,
  /// Heron, and the exit screen, all inside nested infinite loops left through break or continue.
  /// </summary>
  internal static void _Main()
  {
    // Paired with EndProgram at the end of the method; they bracket all window use.
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    Microsoft.SmallBasic.Library.TextWindow.Title = "Math Square Root Calculator";
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Um zu erfahren, welche Zahl man mit sich selbst multiplizieren muss, um die von Ihnen eingegebene Zahl zu erhalten, einfach eine beliebige Zahl eingeben.");
    // Each pass handles one input number, and choosing "new number" or "1" at the end restarts
    // here.
    while (true)
    {
      Microsoft.SmallBasic.Library.TextWindow.Write("Bitte Zahl eingeben: ");
      // The user's typing is shown in green, and white is restored right after reading.
      Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "green";
      num1 = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
      Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
      // Negative input gets the error screen and the pass restarts after a key press and a cleared
      // window.
      if (Primitive.ConvertToBoolean(num1 < 0))
      {
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Red";
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("FEHLER! Aus der von Ihnen gewählten Zahl kann keine Wurzel gezogen werden. Dies kann folgende Gründe haben:");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("- Ihre Zahl war negativ.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("- Die von Ihnen gewählte Zahl ist zu groß.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  Mit dieser Software ist die Wurzelberechnung auf Zahlen beschränkt,");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  die kleiner als 9 Quintillionen sind.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Yellow";
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Wiederholen Sie die Eingabe.");
        Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Mit beliebiger Taste fortfahren...");
        Microsoft.SmallBasic.Library.TextWindow.PauseWithoutMessage();
        Microsoft.SmallBasic.Library.TextWindow.Clear();
      }
      else
      {
        // A nonzero input whose library square root comes back as zero is treated as not
        // computable and gets the same error screen as negative input.
        if (Primitive.ConvertToBoolean(Primitive.op_And(num1 != 0, Microsoft.SmallBasic.Library.Math.SquareRoot(num1) == 0)))
        {
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Red";
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("FEHLER! Aus der von Ihnen gewählten Zahl kann keine Wurzel gezogen werden. Dies kann folgende Gründe haben:");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("- Ihre Zahl war negativ.");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("- Die von Ihnen gewählte Zahl ist zu groß.");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("  Mit dieser Software ist die Wurzelberechnung auf Zahlen beschränkt,");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("  die kleiner als 9 Quintillionen sind.");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Yellow";
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("Wiederholen Sie die Eingabe.");
          Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("Mit beliebiger Taste fortfahren...");
          Microsoft.SmallBasic.Library.TextWindow.PauseWithoutMessage();
          Microsoft.SmallBasic.Library.TextWindow.Clear();
        }
        else
        {
          // Zero passes the checks above and gives a root of 0.
          num2 = Microsoft.SmallBasic.Library.Math.SquareRoot(num1);
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          // Compares the root with itself truncated to three decimals, so it matches only when it
          // has at most three decimals. For 16 the root 4 matches and "genau 4" is printed; for 2
          // the root 1.41421356… becomes Floor(1414.21…)/1000 = 1.414 and "etwa 1.414..." is
          // printed.
          if (Primitive.ConvertToBoolean(num2 == Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + 0.0001 - 0.0001))
          {
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Das Ergebnis ist genau " + num2 + ".");
          }
          else
          {
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Das Ergebnis ist etwa " + Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + "...");
          }
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          // newNumber makes the outer loop restart after the menu loop ends; keepBounds tells the
          // menu loop the suggested bounds were accepted.
          bool newNumber = false;
          bool keepBounds = false;
          // Menu loop: repeats until a valid choice leads on to the approximation, a new number,
          // or the end of the program.
          while (true)
          {
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Sie haben folgende Auswahlmöglichkeiten:");
            Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("(1) Bisektion und Heron-Verfahren (Annäherungsverfahren)");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("(2) Neue Zahl");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("(3) Schließen");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            // The choice is read as a number; 1, 2 and 3 are handled, and anything below 1 or
            // above 3 shows an error and redisplays the menu.
            i = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
            if (Primitive.ConvertToBoolean(i == 1))
            {
              Microsoft.SmallBasic.Library.TextWindow.Clear();
              keepBounds = false;
              // Bounds dialog: it is left with keepBounds set (suggested bounds kept), with valid
              // custom bounds, or with any other answer, which the check after the loop reports as
              // an error.
              while (true)
              {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Aufgabe:" + "  " + "Quadratwurzel aus " + num1);
                if (Primitive.ConvertToBoolean(num2 == Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + 0.0001 - 0.0001))
                {
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Ergebnis: " + num2);
                }
                else
                {
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Ergebnis: " + Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + "...");
                }
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Yellow";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Annäherungsverfahren");
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                // For 0 both bounds are 0, which later makes Heron start from zeros and finish at
                // once.
                if (Primitive.ConvertToBoolean(num1 == 0))
                {
                  u1 = 0;
                  o = 0;
                }
                else
                {
                  // Suggested bounds are the integers around the root. For 10 (root ≈3.162) they
                  // are 3 and 4; for a perfect square such as 16 they are 4 and 5, so the root
                  // sits on the left bound.
                  u1 = Microsoft.SmallBasic.Library.Math.Floor(Microsoft.SmallBasic.Library.Math.SquareRoot(num1));
                  o = Microsoft.SmallBasic.Library.Math.Floor(Microsoft.SmallBasic.Library.Math.SquareRoot(num1) + 1);
                }
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Mögliche Grenzen:");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("linke Grenze: " + u1);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("rechte Grenze: " + o);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Wollen Sie diese Werte beibehalten? (ja = 1 / nein = 2)");
                // Read returns text, but Primitive comparison still lets the answer "1" equal the
                // number 1.
                hm = Microsoft.SmallBasic.Library.TextWindow.Read();
                if (Primitive.ConvertToBoolean(hm == 1))
                {
                  Microsoft.SmallBasic.Library.TextWindow.Clear();
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Ihre Zahl: " + num1);
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("linke Grenze: " + u1);
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("rechte Grenze: " + o);
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                  Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Yellow";
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Bisektion");
                  Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                  // Setting keepBounds lets the menu loop exit straight into bisection.
                  keepBounds = true;
                  break;
                }
                else
                {
                  if (Primitive.ConvertToBoolean(hm == 2))
                  {
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    Microsoft.SmallBasic.Library.TextWindow.Write("neue linke Grenze: ");
                    // Custom bounds replace the suggested ones; they are not ordered or rounded
                    // here.
                    u1 = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                    Microsoft.SmallBasic.Library.TextWindow.Write("neue rechte Granze: ");
                    o = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                    Microsoft.SmallBasic.Library.TextWindow.Clear();
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("linke Grenze: " + u1);
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("rechte Grenze: " + o);
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Yellow";
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Bisektion");
                    Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    // Custom bounds are accepted only if left² ≤ num1 ≤ right². For 10 with bounds
                    // 2 and 5, 4 ≤ 10 ≤ 25 holds and the loop ends. Otherwise an error is shown
                    // and the dialog repeats with fresh suggested bounds.
                    if (!Primitive.ConvertToBoolean(Primitive.op_Or((Microsoft.SmallBasic.Library.Math.Power(u1, 2) > num1), (Microsoft.SmallBasic.Library.Math.Power(o, 2) < num1))))
                    {
                      break;
                    }
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Red";
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("FEHLER! Wiederholen Sie die Eingabe.");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Mit beliebiger Taste fortfahren...");
                    Microsoft.SmallBasic.Library.TextWindow.PauseWithoutMessage();
                    Microsoft.SmallBasic.Library.TextWindow.Clear();
                  }
                  else
                  {
                    // Any answer other than 1 or 2 leaves the dialog; the range check below then
                    // reports it.
                    break;
                  }
                }
              }
              if (keepBounds)
              {
                break;
              }
              // An hm of 2 passes this check and falls through to the code below, where i is still
              // 1.
              if (Primitive.ConvertToBoolean(Primitive.op_Or((hm > 2), (hm < 1))))
              {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Red";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("FEHLER! Wiederholen Sie die Eingabe.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Mit beliebiger Taste fortfahren...");
                Microsoft.SmallBasic.Library.TextWindow.PauseWithoutMessage();
                Microsoft.SmallBasic.Library.TextWindow.Clear();
                continue;
              }
            }
            // Reached for choice 1 with custom bounds, and for choices 2, 3 and invalid numbers.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            if (Primitive.ConvertToBoolean(i == 2))
            {
              Microsoft.SmallBasic.Library.TextWindow.Clear();
              // newNumber makes the outer loop skip the approximation and ask for a new number.
              newNumber = true;
              break;
            }
            else
            {
              if (Primitive.ConvertToBoolean(i == 3))
              {
                Microsoft.SmallBasic.Library.TextWindow.Clear();
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Blue";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Vielen Dank für die Verwnedung dieses Programmes");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Dieses Programm entstand durch Jan K. und PB; 2011");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Drücken Sie eine beliebige Taste...");
                Microsoft.SmallBasic.Library.TextWindow.PauseWithoutMessage();
                // Program.End ends the application here, so the break that follows is not reached
                // in practice.
                Microsoft.SmallBasic.Library.Program.End();
                break;
              }
              else
              {
                // A choice within 1..3 that reached this point (in practice choice 1 after custom
                // bounds) leaves the menu loop and proceeds to bisection; anything outside that
                // range shows an error and repeats the menu.
                if (!Primitive.ConvertToBoolean(Primitive.op_Or((i > 3), (i < 1))))
                {
                  break;
                }
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Red";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("FEHLER! Wiederholen Sie die Eingabe.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Mit beliebiger Taste fortfahren...");
                Microsoft.SmallBasic.Library.TextWindow.PauseWithoutMessage();
                Microsoft.SmallBasic.Library.TextWindow.Clear();
              }
            }
          }
          // continue restarts the outer loop, skipping both approximation tables.
          if (newNumber)
          {
            continue;
          }
          // Bounds, midpoint and square are truncated to five decimals with
          // Floor(x*100000)/100000, which also fixes the precision printed in the table.
          u = Microsoft.SmallBasic.Library.Math.Floor(u1 * 100000) / 100000 + 0.00001 - 0.00001;
          o = Microsoft.SmallBasic.Library.Math.Floor(o * 100000) / 100000 + 0.00001 - 0.00001;
          // The first midpoint is taken from u1 and o, which equal the truncated u and o for
          // integer bounds. Example for 10: u = 3, o = 4, m = 3.5, q = 12.25.
          m = Microsoft.SmallBasic.Library.Math.Floor(((u1 + o) / 2) * 100000) / 100000 + 0.00001 - 0.00001;
          q = Microsoft.SmallBasic.Library.Math.Floor(m * m * 100000) / 100000 + 0.00001 - 0.00001;
          // Clearing the padding strings matters because a, b and c hold values from the previous
          // number when the outer loop repeats.
          z = 1;
          a = "";
          b = "";
          c = "";
          // y advances by two per pass, once in the loop header and once in the body, so roughly
          // one space is added per two digits. For a three-digit integer part, y takes 1 and 3 and
          // two spaces are added; a one-digit part adds none.
          for (y = 1; Primitive.ConvertToBoolean(y <= Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(u))); y += 1)
          {
            if (Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(u)) != 1))
            {
              a += " ";
            }
            y += 1;
          }
          // Widens the space before "Mitte" by the combined digit count of the right and left
          // bounds minus two, again stepping y by two, and only when the right bound has more than
          // one digit.
          for (y = 1; Primitive.ConvertToBoolean(y <= Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(o)) + Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(u)) - 2); y += 1)
          {
            if (Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(o)) != 1))
            {
              b += " ";
            }
            y += 1;
          }
          // Widens the space before "Quadrat" by the digit counts of midpoint and both bounds,
          // unconditionally. For single digits the bound is 1, so one space is added.
          for (y = 1; Primitive.ConvertToBoolean(y <= Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(m)) + Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(o)) + Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(u)) - 2); y += 1)
          {
            c += " ";
            y += 1;
          }
          // Header columns line up with the fixed-width spaces written before each value in the
          // rows below.
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("Nr   linke Grenze      " + a + "rechte Grenze      " + b + "Mitte        " + c + "Quadrat");
          // Row numbers below 10 get a leading zero: 1 prints as "01", 12 prints as "12".
          if (Primitive.ConvertToBoolean((z < 10)))
          {
            Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Text.Append("0", z));
          }
          else
          {
            Microsoft.SmallBasic.Library.TextWindow.Write(z);
          }
          Microsoft.SmallBasic.Library.TextWindow.Write("   " + u);
          Microsoft.SmallBasic.Library.TextWindow.Write("           " + o);
          Microsoft.SmallBasic.Library.TextWindow.Write("            " + m);
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("       " + q);
          // If the first midpoint already squares to within 0.1 of num1, the answer is printed
          // without iterating.
          if (Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Math.Abs(q - num1) <= 0.1)))
          {
            // An integer midpoint is reported as exact, and a fractional one as approximate.
            if (Primitive.ConvertToBoolean(m == Microsoft.SmallBasic.Library.Math.Floor(m)))
            {
              Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist genau: " + Microsoft.SmallBasic.Library.Math.Floor(m));
            }
            else
            {
              Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist etwa: " + m);
            }
          }
          else
          {
            // Each pass halves the interval on the side that cannot contain the root, prints a
            // row, and then tests the stop conditions.
            while (true)
            {
              // A square that is too large means the root is below m, so m becomes the new right
              // bound; otherwise m becomes the new left bound.
              if (Primitive.ConvertToBoolean((q > num1)))
              {
                o = m;
                // Tracing 10: q = 12.25 > 10, so o = 3.5, m = 3.25, q = 10.5625. Next o = 3.25, m
                // = 3.125, q = 9.76562. Then u = 3.125, m = 3.1875, q = 10.16015. Then o = 3.1875,
                // m = 3.15625, q = 9.96191, which is within 0.1.
                m = Microsoft.SmallBasic.Library.Math.Floor(((u + o) / 2) * 100000) / 100000 + 0.00001 - 0.00001;
                q = Microsoft.SmallBasic.Library.Math.Floor(m * m * 100000) / 100000 + 0.00001 - 0.00001;
                z += 1;
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                if (Primitive.ConvertToBoolean((z < 10)))
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Text.Append("0", z));
                }
                else
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write(z);
                }
                Microsoft.SmallBasic.Library.TextWindow.Write("   " + u);
                Microsoft.SmallBasic.Library.TextWindow.Write("           " + o);
                Microsoft.SmallBasic.Library.TextWindow.Write("            " + m);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("       " + q);
              }
              else
              {
                // q at or below num1 moves the left bound up; a q exactly equal to num1 then also
                // stops at the tolerance check below.
                u = m;
                m = Microsoft.SmallBasic.Library.Math.Floor(((u + o) / 2) * 100000) / 100000 + 0.00001 - 0.00001;
                q = Microsoft.SmallBasic.Library.Math.Floor(m * m * 100000) / 100000 + 0.00001 - 0.00001;
                z += 1;
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                if (Primitive.ConvertToBoolean((z < 10)))
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Text.Append("0", z));
                }
                else
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write(z);
                }
                Microsoft.SmallBasic.Library.TextWindow.Write("   " + u);
                Microsoft.SmallBasic.Library.TextWindow.Write("           " + o);
                Microsoft.SmallBasic.Library.TextWindow.Write("            " + m);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("       " + q);
              }
              // The tolerance is inclusive here (≤ 0.1), while the Heron checks use a strict <
              // 0.1. For 10 the table ends with "etwa 3.15625".
              if (Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Math.Abs(q - num1) <= 0.1)))
              {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Finished");
                if (Primitive.ConvertToBoolean(m == Microsoft.SmallBasic.Library.Math.Floor(m)))
                {
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist genau: " + Microsoft.SmallBasic.Library.Math.Floor(m));
                }
                else
                {
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist etwa: " + m);
                  break;
                }
                break;
              }
              // The cap stops the table after 80 rows, for example when five-decimal truncation
              // keeps q from getting within 0.1 of a very large num1. The library root num2 is
              // shown instead.
              if (Primitive.ConvertToBoolean((z > 79)))
              {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("ABBRUCH! Ihre Zahl war zu groß!");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Ihre Zahl war:");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(num1);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Wurzel: ");
                // Uses the same three-decimal exactness test as the first result display.
                if (Primitive.ConvertToBoolean(num2 == Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + 0.0001 - 0.0001))
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write(num2);
                }
                else
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write("etwa " + Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + "...");
                }
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                break;
              }
            }
          }
          // The Heron table always follows, whether bisection converged or was cut off.
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Yellow";
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("Heron-Verfahren");
          Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          // c becomes the Heron row counter, replacing the padding string it held before.
          c = 1;
          // The start value is the left bound u1 truncated to three decimals. When u1 is 0 (inputs
          // below 1) the right bound is used instead, and for input 0 everything is 0, so the
          // tolerance check passes at once with "genau 0".
          if (Primitive.ConvertToBoolean((u1 > 0)))
          {
            s = Microsoft.SmallBasic.Library.Math.Floor(u1 * 1000) / 1000 + 0.00001 - 0.00001;
            // b is the other side of a rectangle with area num1 and side s. For 10 with u1 = 3: s
            // = 3, b = 3.33333, q = 9.
            b = Microsoft.SmallBasic.Library.Math.Floor(num1 / s * 100000) / 100000 + 0.00001 - 0.00001;
            q = Microsoft.SmallBasic.Library.Math.Power(s, 2) * 100000 / 100000 + 0.00001 - 0.00001;
          }
          else
          {
            if (Primitive.ConvertToBoolean((o > 0)))
            {
              // Example for 0.25: o = 1, so s = 1, b = 0.25 and q = 1; the loop then converges in
              // two steps to "etwa 0.5125".
              s = Microsoft.SmallBasic.Library.Math.Floor(o * 1000) / 1000 + 0.0001 - 0.0001;
              b = Microsoft.SmallBasic.Library.Math.Floor(num1 / s * 100000) / 100000 + 0.00001 - 0.00001;
              q = Microsoft.SmallBasic.Library.Math.Power(s, 2) * 100000 / 100000 + 0.00001 - 0.00001;
            }
            else
            {
              s = 0;
              b = 0;
              q = 0;
            }
          }
          // Padding for the Heron header uses the digit counts of the bisection's final u and o,
          // so the columns match the bisection table width.
          a = "";
          d = "";
          for (y = 1; Primitive.ConvertToBoolean(y <= Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(u))); y += 1)
          {
            if (Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(u)) != 1))
            {
              a += " ";
            }
            y += 1;
          }
          // Adds the space before "Quadrat" only when the current square has more than one integer
          // digit; y steps by two as in the bisection padding.
          for (y = 1; Primitive.ConvertToBoolean(y <= Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(o)) + Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(u)) - 2); y += 1)
          {
            if (Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Text.GetLength(Microsoft.SmallBasic.Library.Math.Floor(q)) != 1))
            {
              d += " ";
            }
            y += 1;
          }
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("Seite a           " + a + "Seite b             " + d + "Quadrat");
          // Row columns are plain values separated by fixed runs of spaces, without row numbers.
          Microsoft.SmallBasic.Library.TextWindow.Write(s);
          Microsoft.SmallBasic.Library.TextWindow.Write("           " + b);
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("             " + q);
          // Strict tolerance; for 10, the start square 9 is 1 away, so iteration begins.
          if (Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Math.Abs(q - num1) < 0.1)))
          {
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Finished");
            if (Primitive.ConvertToBoolean(s == Microsoft.SmallBasic.Library.Math.Floor(s)))
            {
              Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist genau: " + Microsoft.SmallBasic.Library.Math.Floor(s));
            }
            else
            {
              Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist etwa: " + s);
            }
          }
          else
          {
            // Each pass replaces s with the mean of s and num1/s (the Heron step), recomputes b
            // and the square, prints a row, and then tests the stop conditions.
            while (true)
            {
              c += 1;
              // Tracing 10: s = (3 + 3.33333)/2 = 3.16666, b = 10/3.16666 = 3.1579, q = 10.02773,
              // which is within 0.1, so "etwa 3.16666" is printed.
              s = Microsoft.SmallBasic.Library.Math.Floor(((s + b) / 2) * 100000) / 100000 + 0.00001 - 0.00001;
              b = Microsoft.SmallBasic.Library.Math.Floor((num1 / s) * 100000) / 100000 + 0.00001 - 0.00001;
              // Unlike the starting square, this square is truncated to five decimals like the
              // bisection values.
              q = Microsoft.SmallBasic.Library.Math.Floor(Microsoft.SmallBasic.Library.Math.Power(s, 2) * 100000) / 100000 + 0.00001 - 0.00001;
              Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
              Microsoft.SmallBasic.Library.TextWindow.Write(s);
              Microsoft.SmallBasic.Library.TextWindow.Write("           " + b);
              Microsoft.SmallBasic.Library.TextWindow.WriteLine("             " + q);
              if (Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Math.Abs(q - num1) < 0.1)))
              {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Finished");
                if (Primitive.ConvertToBoolean(s == Microsoft.SmallBasic.Library.Math.Floor(s)))
                {
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist genau: " + Microsoft.SmallBasic.Library.Math.Floor(s));
                }
                else
                {
                  Microsoft.SmallBasic.Library.TextWindow.WriteLine("Die Wurzel aus " + num1 + " ist etwa: " + s);
                  break;
                }
                break;
              }
              // Same 80-row cap as bisection, with the library root as the fallback answer.
              if (Primitive.ConvertToBoolean((c > 79)))
              {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("ABBRUCH! Ihre Zahl war zu groß!");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Ihre Zahl war:");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(num1);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Wurzel: ");
                if (Primitive.ConvertToBoolean(num2 == Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + 0.0001 - 0.0001))
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write(num2);
                }
                else
                {
                  Microsoft.SmallBasic.Library.TextWindow.Write("etwa " + Microsoft.SmallBasic.Library.Math.Floor(num2 * 1000) / 1000 + "...");
                }
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                break;
              }
            }
          }
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
          Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Yellow";
          Microsoft.SmallBasic.Library.TextWindow.WriteLine("(1) Neue Zahl   (...) Schließen");
          Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
          // z is reused to read the final answer; only "1" clears the window and restarts the
          // outer loop, and any other input ends the session.
          z = Microsoft.SmallBasic.Library.TextWindow.Read();
          if (!Primitive.ConvertToBoolean(z == 1))
          {
            break;
          }
          Microsoft.SmallBasic.Library.TextWindow.Clear();
        }
      }
    }
    // Exit screen shown after leaving the outer loop, ending the program after a key press.
    Microsoft.SmallBasic.Library.TextWindow.Clear();
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Dieses Programm entstand durch Jan K. und PB.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Drücken Sie eine beliebige Taste...");
    Microsoft.SmallBasic.Library.TextWindow.PauseWithoutMessage();
    Microsoft.SmallBasic.Library.Program.End();
    Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }
}
