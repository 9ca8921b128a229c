/*
 * Drives the plug-in through the host's document events with an Ortho part registered on the
 * current project. Opening a piping drawing must not load the ortho UI assembly, while opening an
 * ortho drawing of that part must load it.
 */
namespace Autodesk.ZenlaTro.P3dProjectParts.Tests;

using System;
using System.IO;
using System.Linq;
using System.Reflection;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.ZenlaTro.PlantInstance;
using Autodesk.ZenlaTro.ProjectManager;
using Xunit;

public class OrthoProjectApplicationTests {
  private static bool UiLoaded() {
    // A loaded assembly stays loaded, so the piping drawing must be opened before the ortho one
    // for its check to mean anything.
    return AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == "PnP3dOrthoDrawingsUI");
  }

  [Fact]
  public void OrthoDrawingOfThePartLoadsTheUi() {
    string folder = Directory.CreateTempSubdirectory().FullName;
    PnPProjectPartFactory factory = new OrthoPartFactory();
    PlantApplication.CurrentProject = new PlantProject();
    PlantApplication.CurrentProject.ProjectParts["Ortho"] =
        factory.CreateProject(new CreateProjectSettings { ProjectDwgDirectory = folder });
    OrthoProjectApplication plugIn = new OrthoProjectApplication();
    plugIn.Initialize();

    Application.DocumentManager.Open(OrthoDocUtilsTests.WriteDrawing(folder, "P1.dwg", "Piping"));
    Assert.False(UiLoaded());
    Application.DocumentManager.Open(OrthoDocUtilsTests.WriteDrawing(folder, "O1.dwg", "Ortho"));
    Assert.True(UiLoaded());

    Application.Quit();
    plugIn.Terminate();
    // A field-like static event keeps its handlers in a private static field of the same name, and
    // null there means every handler was removed.
    Assert.Null(typeof(Application).GetField("QuitWillStart", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
  }
}
