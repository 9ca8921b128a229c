namespace Autodesk.ZenlaTro.P3dProjectParts;

using Autodesk.ZenlaTro.PlantInstance;
using Autodesk.ZenlaTro.ProjectManager;
using System;

/// <summary>
/// Supplies the "Ortho" project part, either as a new project from settings or as an empty
/// instance.
/// </summary>
public class OrthoPartFactory : PnPProjectPartFactory {
  [Obsolete("This has been deprecated in favor of TeAM Project Factory method.", false)]
  public Project CreateProject(CreateProjectSettings settings) {
    return OrthoProject.CreateProject(settings);
  }

  //Factory class to create a reference to this project instance object
  public Project CreateInstance() {
    return new OrthoProject();
  }
} 
