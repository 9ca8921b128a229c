// Stand-in for the host's project manager: a project part's drawings are the .dwg files in its
// folder, and a stand-in drawing file names on its first line the part type that made it.
namespace Autodesk.ZenlaTro.ProjectManager;

using System;
using System.IO;

public class Project {
  public string ProjectDwgDirectory { get; set; }

  public PnPProjectFile GetDwgByLocalResolvedPath(string path) {
    return FindDwg(file => file == Path.GetFullPath(path));
  }

  // The name may leave out ".dwg".
  public PnPProjectFile GetDwgFileByName(string name) {
    return FindDwg(file => Path.GetFileName(file) == name || Path.GetFileName(file) == name + ".dwg");
  }

  private PnPProjectFile FindDwg(Func<string, bool> match) {
    if (false == Directory.Exists(ProjectDwgDirectory))
      return null;
    foreach (string file in Directory.GetFiles(Path.GetFullPath(ProjectDwgDirectory), "*.dwg")) {
      if (match(file))
        return new PnPProjectFile(file);
    }
    return null;
  }
}

// A drawing found in a project part.
public record PnPProjectFile(string FullPath);

public static class PnPProjectUtils {
  public static string GetProjectPartTypeFromDrawingFile(string fileName) {
    using StreamReader reader = new StreamReader(fileName);
    return reader.ReadLine();
  }
}

public class CreateProjectSettings {
  // The folder the new part keeps its drawings in.
  public string ProjectDwgDirectory { get; set; }
}

public interface PnPProjectPartFactory {
  Project CreateProject(CreateProjectSettings settings);
  Project CreateInstance();
}
