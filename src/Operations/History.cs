/*
 * Keeps a linear undo list of HistoryState snapshots with a cursor, and raises static events when
 * the cursor moves or the list is cut. Reset must run first, since it creates the list that every
 * other member reads. Do appends after the cursor, discarding any states ahead of it. Undo and
 * Redo only move the cursor and return the state it lands on.
 */
using System;
using System.Collections.Generic;

namespace BanishedLevelEditor.Operations
{
    public static class History
    {
        public delegate void OnActionDoneHandler();
        public static event OnActionDoneHandler OnActionDone;

        public delegate void OnActionUndoneHandler();
        public static event OnActionUndoneHandler OnActionUndone;

        public delegate void OnActionRedoneHandler();
        public static event OnActionRedoneHandler OnActionRedone;

        public delegate void OnHistoryTreeModifiedHandler();
        public static event OnHistoryTreeModifiedHandler OnHistoryTreeModified;

        static List<HistoryState> States { get; set; }
        public static int CurrentIndex { get; private set; }

        public static bool IsUndoAvailable { get { return CurrentIndex > 0; } }
        public static bool IsRedoAvailable { get { return CurrentIndex < States.Count - 1; } }

        /// <summary>
        /// Starts a fresh list holding only root, so neither undo nor redo is available.
        /// </summary>
        public static void Reset(HistoryState root)
        {
            States = new List<HistoryState>();
            States.Add(root);
            CurrentIndex = 0;
        }

        public static void Do(HistoryState newState)
        {
            // Doing after an undo drops the redo branch: with states [A,B,C] at index 1, Do(D)
            // removes C and leaves [A,B,D] at index 2.
            if (CurrentIndex < States.Count - 1)
            {
                States.RemoveRange(CurrentIndex + 1, States.Count - 1 - CurrentIndex);

                if (OnHistoryTreeModified != null)
                    OnHistoryTreeModified();
            }
            States.Add(newState);

            CurrentIndex++;

            if (OnActionDone != null)
                OnActionDone();
        }

        public static HistoryState Undo()
        {
            // Callers can check IsUndoAvailable first to avoid this; the event fires before the
            // state is returned.
            if (CurrentIndex == 0)
                throw new NoUndoAvailableException();

            CurrentIndex--;
            if (OnActionUndone != null)
                OnActionUndone();

            return States[CurrentIndex];
        }

        public static HistoryState Redo()
        {
            if (CurrentIndex == States.Count - 1)
                throw new NoRedoAvailableException();

            CurrentIndex++;
            if (OnActionRedone != null)
                OnActionRedone();

            return States[CurrentIndex];
        }
    }


    public class NoUndoAvailableException : Exception
    {
        public NoUndoAvailableException()
        {

        }
    }

    public class NoRedoAvailableException : Exception
    {
        public NoRedoAvailableException()
        {

        }
    }
}
