// Stand-in for the GIS SDK's edit history of a view: steps (Start..End) of recorded operations, undone and
// redone as a whole, each remembering the display rectangle it was made in.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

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
            // The rows of registered maps' classes changed in the step (their state before the first change, and their record),
            // and those an appended operation records itself.
            public readonly Dictionary<Tuple<XClsData, long>, Tuple<XClsData.Row, AtomOperData>> Rows = new Dictionary<Tuple<XClsData, long>, Tuple<XClsData.Row, AtomOperData>>();
            public readonly HashSet<Tuple<XClsData, long>> Appended = new HashSet<Tuple<XClsData, long>>();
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

        /// <summary>Opens a step; the operations appended until End, and the features appended to, updated in or deleted from the classes of the registered maps (AppendDevEnv), are undone together.</summary>
        public void Start(string name)
        {
            End();
            open = new Step { Name = name, DispRect = currentDispRect() };
            ClsCore.RowChanged += RowChanged;
        }

        public void End()
        {
            ClsCore.RowChanged -= RowChanged;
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
            // The operation records its feature's change itself: the step keeps no second record of it.
            XClsData cls = data.Layer != null ? DataOf(data.Layer.GetData()) : null;
            if (cls != null)
            {
                var key = Tuple.Create(cls, data.OID);
                Tuple<XClsData.Row, AtomOperData> row;
                if (open.Rows.TryGetValue(key, out row))
                    open.Operations.Remove(row.Item2);
                open.Appended.Add(key);
            }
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
            ClsCore.RowChanged -= RowChanged;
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
            ClsCore.RowChanged -= RowChanged;
            open = null;
            undoSteps.Clear();
            redoSteps.Clear();
            return true;
        }

        /// <summary>Leaves the steps: a view's history (MapControl.EditHistory) stays with its view when a caller disposes it.</summary>
        public void Dispose()
        {
        }

        /// <summary>Records in the open step a change to a row of a class a registered map (or layer) shows, from its state before the step's first change.</summary>
        private void RowChanged(XClsData cls, long id, XClsData.Row before, XClsData.Row after)
        {
            var key = Tuple.Create(cls, id);
            MapLayer layer = open == null || open.Appended.Contains(key) ? null : RegisteredLayer(cls);
            if (layer == null)
                return;
            Tuple<XClsData.Row, AtomOperData> row;
            if (open.Rows.TryGetValue(key, out row))
                open.Operations.Remove(row.Item2);
            else
                row = Tuple.Create(before == null ? null : new XClsData.Row { Geometry = (before.Geometry as IGeometry)?.Clone(), Att = before.Att, Info = before.Info }, (AtomOperData)null);
            XClsData.Row old = row.Item1;
            var change = new RalteTec.GeoMap.EditUtility.FeatureChange(layer, id, old?.Geometry as IGeometry, old?.Att, old?.Info as GeomInfo,
                (after?.Geometry as IGeometry)?.Clone(), after?.Att, after?.Info as GeomInfo);
            open.Rows[key] = Tuple.Create(old, (AtomOperData)change);
            open.Operations.Add(change);
        }

        private MapLayer RegisteredLayer(XClsData cls)
        {
            foreach (IntPtr handle in devEnvs)
            {
                DocumentItem item = DocumentItem.FromHandle(handle);
                List<MapLayer> layers = item is Map ? ((Map)item).GetEditLayer(EditLayerType.Unknown, SelectLayerControl.All) : new List<MapLayer> { item as MapLayer };
                foreach (MapLayer layer in layers)
                    if (layer != null && DataOf(layer.GetData()) == cls)
                        return layer;
            }
            return null;
        }

        private static XClsData DataOf(object cls)
        {
            return cls is SFeatureCls ? ((SFeatureCls)cls).core.Data : cls is AnnotationCls ? ((AnnotationCls)cls).core.Data : null;
        }

        private void Replay(Step step, bool undo)
        {
            StartRedoUndoEvent?.Invoke(this, new HistoryEventArgs(step.Operations.Count > 0 ? step.Operations[0] : null, undo ? OperationType.Undo : OperationType.effReDo));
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
