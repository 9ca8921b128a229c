/*
 * Checks that CreateProject returns an OrthoProject keeping the given folder and creating it on
 * disk, and that CreateInstance also returns an OrthoProject.
 */
namespace Autodesk.ZenlaTro.P3dProjectParts.Tests;

using System.IO;

using Autodesk.ZenlaTro.ProjectManager;
using Xunit;

public class OrthoPartFactoryTests {
  [Fact]
  public void MakesOrthoPartsFromSettingsOrEmpty() {
    PnPProjectPartFactory factory = new OrthoPartFactory();
    // The subfolder does not exist yet, so the later Directory.Exists check shows that
    // CreateProject made it.
    string folder = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Ortho");

    Project part = factory.CreateProject(new CreateProjectSettings { ProjectDwgDirectory = folder });

    Assert.IsType<OrthoProject>(part);
    Assert.Equal(folder, part.ProjectDwgDirectory);
    Assert.True(Directory.Exists(folder));
    Assert.IsType<OrthoProject>(factory.CreateInstance());
  }
}
