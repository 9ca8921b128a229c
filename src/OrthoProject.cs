namespace Autodesk.ZenlaTro.P3dProjectParts;

using System.IO;

using Autodesk.ZenlaTro.ProjectManager;

/// <summary>
/// The project's "Ortho" part, keeping its drawings in its own folder.
/// </summary>
public class OrthoProject : Project {
  public static Project CreateProject(CreateProjectSettings settings) {
    Directory.CreateDirectory(settings.ProjectDwgDirectory);
    return new OrthoProject { ProjectDwgDirectory = settings.ProjectDwgDirectory };
  }
}
