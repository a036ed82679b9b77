using System;
using System.Collections.Generic;
using GalroRia.Common;

namespace GalroRia.Data
{
    /// <summary>
    /// Process-wide undo/redo history, reached through Default. It keeps at most MAXCOMMANDS undo
    /// entries and also owns the clipboard.
    /// </summary>
    public class UndoRedoManager
    {
        public static UndoRedoManager Default
        {
            get
            {
                return _Default;
            }
        }
        private static UndoRedoManager _Default = new UndoRedoManager();
        private Stack<ICommand> UndoStack;
        private Stack<ICommand> RedoStack;
        private Clipboard clipBoard;
        private const int MAXCOMMANDS = 20; //maximum number of commands
        #region " Construction "
        public int no = 1;
        private UndoRedoManager()
        {
            //class constructor
            UndoStack = new Stack<ICommand>();
            RedoStack = new Stack<ICommand>();
            clipBoard = new Clipboard();
        }
        #endregion
        #region " Public Methods "
        /// <summary>
        /// At the limit the oldest entry is dropped first. Any new command clears the redo history,
        /// because redo only applies straight after undo.
        /// </summary>
        public void AddCommand(ICommand Addcmd)
        {
            //if stack has more than MAX commands then 
            //remove the commands at the end the stack
            if (UndoStack.Count >= MAXCOMMANDS)
            {
                ProcessStack(UndoStack);
            }
            //if Redo stack has Items clear it
            if (RedoStack.Count > 0) RedoStack.Clear();
            UndoStack.Push(Addcmd);
        }

        public void Execute()
        {
        }

        public void Undo()
        {
            //undo the command
            if (UndoStack.Count == 0)
            { return; }
            try
            {
                // The command is pushed onto redo before Undo runs and popped only after it
                // succeeds. If Undo throws, the catch takes it off redo again, so it stays on undo
                // alone.
                ICommand command = UndoStack.Peek();
                RedoStack.Push(command);
                command.Undo();
                UndoStack.Pop();
            }
            catch(Exception ex)
            {
                RedoStack.Pop();
                Logger.Default.Log(ex);
            }

        }

        public void Redo()
        {
            //redo the command
            if (RedoStack.Count == 0)
            { return; }
            try
            {
                // Same ordering as Undo, so the command is on top of undo while Redo runs, where
                // GetPreviousState finds it. If Redo throws, it stays on redo alone.
                ICommand command = RedoStack.Peek();
                UndoStack.Push(command);
                command.Redo();
                RedoStack.Pop();
            }
            catch(Exception ex)
            {
                UndoStack.Pop();
                Logger.Default.Log(ex);
            }
        }
        /// <summary>
        /// Returns the state of the newest undo command, or null (logged) when the stack is empty.
        /// </summary>
        public object GetPreviousState()
        {
            try
            {
                ICommand command = UndoStack.Peek();
                return command.GetState();
            }
            catch(Exception ex)
            {
                Logger.Default.Log(ex);
                return null;
            }
        }
        public void Clear()
        {
            UndoStack = new Stack<ICommand>(MAXCOMMANDS);
            RedoStack = new Stack<ICommand>(MAXCOMMANDS);
            clipBoard = new Clipboard();
        }
        #endregion
        #region " Public Properties "

        public bool MenuUndo
        {
            get { return UndoStack.Count > 0; }
        }
        public bool MenuRedo
        {
            get { return RedoStack.Count > 0; }
        }
        #endregion
        #region " Private Methods "
        /// <summary>
        /// Drops the bottom (oldest) entry and keeps the order of the rest. For example, with 20
        /// entries, popping gives newest..oldest in list[0..19]. Pushing list[18] down to list[0]
        /// rebuilds 19 entries with the newest on top.
        /// </summary>
        public void ProcessStack(Stack<ICommand> stack)
        {
            if (stack.Count > 0)
            {
                int size = stack.Count;         
                List<ICommand> list = new List<ICommand>(size);

                for (int i = 0; i < size; i++)
                {
                    list.Add(stack.Pop());
                }
                stack.Clear();
                for (int i = size - 2; i >= 0; i--)
                {
                    stack.Push(list[i]);
                }
            }
        }
        #endregion
        public Clipboard ClipBoard
        {
            get
            {
                return clipBoard;
            }
            set
            {
                clipBoard = value;
            }
        }
    }
}
