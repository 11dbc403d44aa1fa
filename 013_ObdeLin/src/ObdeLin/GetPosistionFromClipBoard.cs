/*
 * Reads the clipboard's text and parses it into a list of X/Y pairs, one pair per line with
 * tab-separated fields. A clipboard error, a line with fewer than two fields, or a field that is
 * not a number makes it return false. In that case getValues keeps only the pairs parsed before
 * the failing line.
 */
using System;
using System.Collections.Generic;
using ObdeLin.Class;

namespace ObdeLin {
  public static class GetPosistionFromClipBoard {
    public struct Position {
      public double X;
      public double Y;
      public void Init() {
        this.X = 0.0;
        this.Y = 0.0;
      }
    }
    public static bool GetPositionValues(out List<Position> getValues) {
      bool state = true;
      string str = "";
      getValues = new List<Position>();
      try {
         // Clipboard access throws ThreadStateException off a single-threaded-apartment thread and
         // ExternalException when the clipboard cannot be opened; both end in false.
         str = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
        
      } catch (System.Runtime.InteropServices.ExternalException) {
        state =false;
      }catch (System.Threading.ThreadStateException) {
        state = false;
      } catch (System.ComponentModel.InvalidEnumArgumentException) {
        state = false;
      }
      if (!state) {
        return false;
      }
      string[] vs = new string[0];
      try {
        // Splitting on both CR and LF handles CRLF, bare-LF and bare-CR line endings. Blank lines
        // are dropped.
        vs = str.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
      } catch (ArgumentException){
        state =false;
      }
      if (!state) {
        return false;
      }
      bool xisDouble, yisDouble;
      double x, y;
      string[] positions = new string[0];
      Position getpos = new Position();
      foreach (string str1 in vs) {
        xisDouble = false;
        yisDouble = false;
        // Runs of tabs collapse and fields past the second are ignored, so "1\t\t2\t9" gives (1,
        // 2).
        positions = str1.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
        try {
          xisDouble = double.TryParse(positions[0], out x);
          yisDouble = double.TryParse(positions[1], out y);
        } catch (IndexOutOfRangeException) {
          return false;
        }
        if (xisDouble & yisDouble) {
          getpos = new Position();
          getpos.Init();
          getpos.X = x;
          getpos.Y = y;
          getValues.Add(getpos);
        } else {
          return false;
        }
      }
      // An empty clipboard yields no lines, so the result is true with an empty list.
      return true;
    }
  }
}
