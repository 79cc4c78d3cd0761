// Stand-in for the GIS SDK's map document: its maps, scenes and layout, saved to and opened from an XML file
// (the .mapx format of this stand-in).
using System;
using System.IO;
using System.Text;
using RalteTec.Scene3D;

namespace RalteTec.GeoMap
{
    public class Document : DocumentItem
    {
        public delegate void CreatedDocumentHandle(object sender, EventArgs e);
        public delegate void OpenedDocumentHandle(object sender, EventArgs e);
        public delegate void ClosingDocumentHandle(object sender, ClosingDocumentEventArgs e);
        public delegate void ClosedDocumentHandle(object sender, EventArgs e);
        public delegate void SavedDocumentHandle(object sender, EventArgs e);
        public delegate void SavedAsDocumentHandle(object sender, EventArgs e);
        public delegate void PropertyChangedHandle(object sender, EventArgs e);

        private readonly Maps maps;
        private readonly Scenes scenes;
        private Layout layout;
        private string filePath = "";
        private string title;
        private bool dirty;

        public Document()
        {
            maps = new Maps(this);
            scenes = new Scenes(this);
            layout = new Layout { Parent = this };
            IsNew = true;
        }

        public event CreatedDocumentHandle CreatedDocument;
        public event OpenedDocumentHandle OpenedDocument;
        public event ClosingDocumentHandle ClosingDocument;
        public event ClosedDocumentHandle ClosedDocument;
        public event SavedDocumentHandle SavedDocument;
        public event SavedAsDocumentHandle SavedAsDocumentEvent;
        public event PropertyChangedHandle PropertyChangedEvent;

        /// <summary>Raised when the content (maps, layers, scenes, properties) changes.</summary>
        internal event EventHandler ContentChanged;

        public string Title
        {
            get { return title; }
            set
            {
                if (title == value)
                    return;
                title = value;
                SetDirty();
                PropertyChangedEvent?.Invoke(this, new DocumentEventArgs(this, "Title"));
            }
        }

        public override string Name
        {
            get { return Title; }
            set { Title = value; }
        }

        /// <summary>True for a document not opened from or saved to a file.</summary>
        public bool IsNew { get; private set; }

        public bool IsDirty
        {
            get { return dirty; }
        }

        public Maps GetMaps()
        {
            return maps;
        }

        public Scenes GetScenes()
        {
            return scenes;
        }

        public Layout GetLayout()
        {
            return layout;
        }

        public string GetFilePath()
        {
            return filePath;
        }

        /// <summary>Starts an empty document.</summary>
        public void New()
        {
            Clear();
            IsNew = true;
            dirty = false;
            CreatedDocument?.Invoke(this, EventArgs.Empty);
            OnContentChanged();
        }

        /// <summary>Reads the document from a file written by Save or SaveAs.</summary>
        public bool Open(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return false;
            Clear();
            DocumentXml.Read(this, File.ReadAllText(path, Encoding.UTF8));
            filePath = path;
            IsNew = false;
            dirty = false;
            OpenedDocument?.Invoke(this, EventArgs.Empty);
            OnContentChanged();
            return true;
        }

        /// <summary>Builds the document from XML (a template); it has no file until saved.</summary>
        public bool FromXML(string xml)
        {
            Clear();
            DocumentXml.Read(this, xml);
            filePath = "";
            IsNew = true;
            dirty = false;
            CreatedDocument?.Invoke(this, EventArgs.Empty);
            OnContentChanged();
            return true;
        }

        public string ToXML()
        {
            return DocumentXml.Write(this);
        }

        /// <summary>Writes the document to its file, and what changed in the databases to their data files; false when it has none yet.</summary>
        public bool Save()
        {
            if (string.IsNullOrEmpty(filePath))
                return false;
            File.WriteAllText(filePath, ToXML(), Encoding.UTF8);
            RalteTec.GeoDataBase.ServerStore.SaveAll();
            IsNew = false;
            dirty = false;
            SavedDocument?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public bool SaveAs(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            File.WriteAllText(path, ToXML(), Encoding.UTF8);
            RalteTec.GeoDataBase.ServerStore.SaveAll();
            filePath = path;
            IsNew = false;
            dirty = false;
            SavedAsDocumentEvent?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Closes the document (saving it first when asked and it has a file); false when a handler cancels.</summary>
        public bool Close(bool save)
        {
            var args = new ClosingDocumentEventArgs();
            ClosingDocument?.Invoke(this, args);
            if (args.Cancel)
                return false;
            if (save && dirty && !string.IsNullOrEmpty(filePath))
                Save();
            Clear();
            filePath = "";
            IsNew = true;
            dirty = false;
            ClosedDocument?.Invoke(this, EventArgs.Empty);
            OnContentChanged();
            return true;
        }

        public void ClearDirty()
        {
            dirty = false;
        }

        internal void SetDirty()
        {
            dirty = true;
            OnContentChanged();
        }

        private void OnContentChanged()
        {
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Clear()
        {
            for (int i = maps.Count - 1; i >= 0; i--)
                maps.Remove(i);
            for (int i = scenes.Count - 1; i >= 0; i--)
                scenes.Remove(i);
            layout = new Layout { Parent = this };
            title = null;
            Properties.Clear();
        }
    }
}
