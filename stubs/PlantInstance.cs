// Stand-in for the host's plant project: the open project and its parts by name.
namespace Autodesk.ZenlaTro.PlantInstance;

using System.Collections.Generic;

using Autodesk.ZenlaTro.ProjectManager;

public static class PlantApplication {
  // Null when no project is open.
  public static PlantProject CurrentProject { get; set; }
}

public class PlantProject {
  public ProjectPartCollection ProjectParts { get; } = new ProjectPartCollection();
}

public class ProjectPartCollection : Dictionary<string, Project> {
  // Null where the project has no part of that name.
  public new Project this[string name] {
    get { return TryGetValue(name, out Project part) ? part : null; }
    set { base[name] = value; }
  }
}
