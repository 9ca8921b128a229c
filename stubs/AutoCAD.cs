// Stand-in for the CAD host: its documents, the document manager, the host application and the
// plug-in interface, with the namespaces the plug-in imports. Not the host itself.
namespace Autodesk.AutoCAD.ApplicationServices {
  using System;
  using System.IO;

  public class Document {
    public Document(string name) {
      Name = name;
    }

    // The drawing's full path.
    public string Name { get; }
  }

  public class DocumentCollectionEventArgs : EventArgs {
    public DocumentCollectionEventArgs(Document document) {
      Document = document;
    }

    public Document Document { get; }
  }

  public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

  public class DocumentCollection {
    public event DocumentCollectionEventHandler DocumentActivated;

    // Opens a drawing and makes it the active document.
    public Document Open(string fileName) {
      Document doc = new Document(Path.GetFullPath(fileName));
      DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(doc));
      return doc;
    }
  }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core {
  using System;

  public static class Application {
    public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

    public static event EventHandler QuitWillStart;

    public static void Quit() {
      QuitWillStart?.Invoke(null, EventArgs.Empty);
    }
  }
}

namespace Autodesk.AutoCAD.Runtime {
  public interface IExtensionApplication {
    void Initialize();
    void Terminate();
  }
}

namespace Autodesk.AutoCAD.DatabaseServices { }
namespace Autodesk.AutoCAD.Geometry { }
namespace Autodesk.AutoCAD.GraphicsInterface { }
namespace Autodesk.AutoCAD.Colors { }
namespace Autodesk.AutoCAD.Windows { }
namespace Autodesk.AutoCAD.EditorInput { }
namespace Autodesk.AutoCAD.GraphicsSystem { }
