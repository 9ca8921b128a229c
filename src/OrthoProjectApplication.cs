/*
 * Loads the orthographic drawing UI assembly when a drawing that belongs to the current plant
 * project's Ortho part is first activated. Initialize subscribes to document activation and
 * application quit. The activation handler validates the document through OrthoDocUtils, then
 * unsubscribes itself after loading, so the load happens at most once per subscription.
 */
namespace Autodesk.ZenlaTro.P3dProjectParts;

using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.Runtime;
using Autodesk.ZenlaTro.PlantInstance;
using Autodesk.ZenlaTro.ProjectManager;
using Autodesk.ZenlaTro.Common;

public class OrthoProjectApplication : IExtensionApplication {
  /// <summary>
  /// True from Initialize until the first successful ortho load or Terminate.
  /// </summary>
  private bool m_bDocumentActivatedHandlerOn;

  public void Terminate() {
    Application.QuitWillStart -= new System.EventHandler(this.AcadApp_QuitWillStart);
    m_bDocumentActivatedHandlerOn = false;
  }

  /// <summary>
  /// The catch swallows any failure so shutdown continues.
  /// </summary>
  private void AcadApp_QuitWillStart(object sender, System.EventArgs e) {
    try {
      Application.DocumentManager.DocumentActivated -=
          new DocumentCollectionEventHandler(this.DocumentManager_DocumentActivated);
    } catch (System.Exception) {
    }
  }

  public void Initialize() {
    m_bDocumentActivatedHandlerOn = true;
    Application.DocumentManager.DocumentActivated += new DocumentCollectionEventHandler(DocumentManager_DocumentActivated);
    Application.QuitWillStart += new System.EventHandler(AcadApp_QuitWillStart);
  }

  private void DocumentManager_DocumentActivated(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e) {
    if (e.Document == null)
      return;
    PlantProject pProj = PlantApplication.CurrentProject;
    if (pProj == null)
      return;
    try {
      string strDocName = string.Empty;
      Project projectPart = pProj.ProjectParts["Ortho"];
      if (projectPart == null)
        return;
      // Non-ortho documents leave the handler subscribed, so later activations are checked again.
      if (false == OrthoDocUtils.IsValidOrthoDrawing(e.Document.Name, projectPart, out strDocName))
        return;
      // load the Orthographic ui assembly
      System.Reflection.Assembly.LoadFrom(RegUtils.GetAcadVerticalPath("PnP3dOrthoDrawingsUI.dll"));
      // Unsubscribing here stops further checks once the UI assembly is loaded.
      Application.DocumentManager.DocumentActivated -=
            new DocumentCollectionEventHandler(this.DocumentManager_DocumentActivated);
      m_bDocumentActivatedHandlerOn = false;
    } catch {
    }
  }
} 
