// Stand-in for the GIS SDK's edit history of a view: steps (Start..End) of recorded operations, undone and
// redone as a whole, each remembering the display rectangle it was made in.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class EditHistory : System.IDisposable
    {
        public delegate void EditHistoryHandle(object sender, HistoryEventArgs e);

        private class Step
        {
            public string Name;
            public Rect DispRect;
            public readonly List<AtomOperData> Operations = new List<AtomOperData>();
        }

        private readonly Func<Rect> currentDispRect;
        private readonly List<Step> undoSteps = new List<Step>();
        private readonly List<Step> redoSteps = new List<Step>();
        private readonly List<IntPtr> devEnvs = new List<IntPtr>();
        private Step open;
        private Rect recentDispRect;

        public EditHistory()
            : this(() => null)
        {
        }

        internal EditHistory(Func<Rect> currentDispRect)
        {
            this.currentDispRect = currentDispRect;
        }

        public event EditHistoryHandle StartRedoUndoEvent;
        public event EditHistoryHandle BeforeRedoUndoEvent;
        public event EditHistoryHandle AfterRedoUndoEvent;
        public event EditHistoryHandle EndRedoUndoEvent;

        public bool CanUndo
        {
            get { return undoSteps.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redoSteps.Count > 0; }
        }

        /// <summary>Opens a step; the operations appended until End are undone together.</summary>
        public void Start(string name)
        {
            End();
            open = new Step { Name = name, DispRect = currentDispRect() };
        }

        public void End()
        {
            if (open == null)
                return;
            undoSteps.Add(open);
            redoSteps.Clear();
            open = null;
        }

        public int Append(AtomOperData data)
        {
            if (data == null)
                return 0;
            bool single = open == null;
            if (single)
                open = new Step { DispRect = currentDispRect() };
            open.Operations.Add(data);
            if (single)
                End();
            return 1;
        }

        /// <summary>Registers an object (a map or layer handle) whose edits the history follows.</summary>
        public RalteTec.GeoMap.EditUtility.DevEnvInfo AppendDevEnv(IntPtr handle)
        {
            if (!devEnvs.Contains(handle))
                devEnvs.Add(handle);
            return new RalteTec.GeoMap.EditUtility.DevEnvInfo { Handle = handle };
        }

        public int DeleteDevEnv(IntPtr handle)
        {
            return devEnvs.Remove(handle) ? 1 : 0;
        }

        /// <summary>Drops the last recorded step without undoing it.</summary>
        public void RemovePreData()
        {
            if (open != null)
                open = null;
            else if (undoSteps.Count > 0)
                undoSteps.RemoveAt(undoSteps.Count - 1);
        }

        public bool Undo()
        {
            End();
            if (undoSteps.Count == 0)
                return false;
            Step step = undoSteps[undoSteps.Count - 1];
            undoSteps.RemoveAt(undoSteps.Count - 1);
            Replay(step, true);
            redoSteps.Add(step);
            return true;
        }

        public bool Redo()
        {
            End();
            if (redoSteps.Count == 0)
                return false;
            Step step = redoSteps[redoSteps.Count - 1];
            redoSteps.RemoveAt(redoSteps.Count - 1);
            Replay(step, false);
            undoSteps.Add(step);
            return true;
        }

        /// <summary>The display rectangle of the step last undone or redone.</summary>
        public Rect GetRecentDispRect()
        {
            return recentDispRect != null ? recentDispRect.Clone() : currentDispRect();
        }

        public bool Reset()
        {
            open = null;
            undoSteps.Clear();
            redoSteps.Clear();
            return true;
        }

        /// <summary>Leaves the steps: a view's history (MapControl.EditHistory) stays with its view when a caller disposes it.</summary>
        public void Dispose()
        {
        }

        private void Replay(Step step, bool undo)
        {
            StartRedoUndoEvent?.Invoke(this, new HistoryEventArgs(step.Operations.Count > 0 ? step.Operations[0] : null));
            var operations = new List<AtomOperData>(step.Operations);
            if (undo)
                operations.Reverse();
            foreach (AtomOperData data in operations)
            {
                BeforeRedoUndoEvent?.Invoke(this, new HistoryEventArgs(data));
                if (undo)
                    data.Undo();
                else
                    data.Redo();
                AfterRedoUndoEvent?.Invoke(this, new HistoryEventArgs(data));
            }
            recentDispRect = step.DispRect;
            EndRedoUndoEvent?.Invoke(this, new HistoryEventArgs(null));
        }
    }
}
