// Does the host's part: makes the project's Ortho part in the folder given, starts the plug-in,
// then opens each drawing given and tells what the checks and the plug-in made of it.
using System;
using System.Linq;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.ZenlaTro.P3dProjectParts;
using Autodesk.ZenlaTro.PlantInstance;
using Autodesk.ZenlaTro.ProjectManager;

PnPProjectPartFactory factory = new OrthoPartFactory();
Project part = factory.CreateProject(new CreateProjectSettings { ProjectDwgDirectory = args[0] });
PlantApplication.CurrentProject = new PlantProject();
PlantApplication.CurrentProject.ProjectParts["Ortho"] = part;
OrthoProjectApplication plugIn = new OrthoProjectApplication();
plugIn.Initialize();

foreach (string drawing in args.Skip(1)) {
  Console.Write($"{drawing}: piping {OrthoDocUtils.IsValid3dDrawing(drawing, part, out _)}, " +
                $"ortho {OrthoDocUtils.IsValidOrthoDrawing(drawing, part, out _)}, " +
                $"P&ID {OrthoDocUtils.IsValidPnIDDrawing(drawing, part, out _)}");
  Application.DocumentManager.Open(drawing);
  Console.WriteLine($"; opened, ortho UI loaded: " +
                    AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == "PnP3dOrthoDrawingsUI"));
}

Application.Quit();
plugIn.Terminate();
