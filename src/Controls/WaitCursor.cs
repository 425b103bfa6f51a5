/*
 * Sets Mouse.OverrideCursor for the life of a using block and restores the enclosing block's
 * cursor on Dispose, through one static stack shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace TeltaTro.Controls
{
  public class WaitCursor : IDisposable
  {
    private static readonly Stack<Cursor> SStack = new Stack<Cursor>();

    public WaitCursor() : this(Cursors.Wait)
    {
    }

    public WaitCursor(Cursor changeToCursor)
    {
      SStack.Push(changeToCursor);
      if (Mouse.OverrideCursor != changeToCursor)
      {
        Mouse.OverrideCursor = changeToCursor;
      }
    }

    public void Dispose()
    {
      // Disposals must come in reverse order of construction; once the stack is empty, the
      // override is cleared to null.
      SStack.Pop();
      var cursor = SStack.Count > 0 ? SStack.Peek() : null;
      if (cursor != Mouse.OverrideCursor)
      {
        Mouse.OverrideCursor = cursor;
      }
    }
  }
}
