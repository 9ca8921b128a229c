namespace Autodesk.ZenlaTro.P3dProjectParts;

using System;
using System.IO;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.GraphicsSystem;

using Autodesk.ZenlaTro.ProjectManager;

// Helper functions for new ortho doc work
public class OrthoDocUtils {
  /// <summary>
  /// Determines if the passed in model name is a valid dwg in the project
  /// </summary>
  public static bool IsValidDwgFile(string strFileName, Project projectPart, out string oFullPathName) {
    oFullPathName = string.Empty;
    bool bRet = false;

    if (string.IsNullOrEmpty(strFileName))
      return bRet;

    // Add the default drawing extension if we don't have the file extension
    if ((false == Path.HasExtension(strFileName)) ||
         (0 != String.Compare(Path.GetExtension(strFileName), ".dwg", true))) {
      // A name with a different extension keeps it and gets ".dwg" appended, e.g. "plan.txt"
      // becomes "plan.txt.dwg".
      strFileName += ".dwg";
    }

    // If we don't specify the full path to the file, assume its under the ProjectDwg folder
    string szPathName = Path.GetDirectoryName(strFileName);
    // A bare name or a nonexistent folder is resolved under the project drawing directory, e.g.
    // "A1.dwg" becomes "<ProjectDwgDirectory>\A1.dwg".
    if (string.IsNullOrEmpty(szPathName) || (false == Directory.Exists(szPathName)))
      strFileName = Path.Combine(projectPart.ProjectDwgDirectory, strFileName);

    if (false == File.Exists(strFileName))
      return bRet;

    // The out path is set only when the file exists; otherwise it stays empty.
    oFullPathName = strFileName;
    return true;
  }

  /// <summary>
  /// True only for an existing drawing whose part type is "Piping", case-insensitive; any exception
  /// yields false.
  /// </summary>
  public static bool IsValid3dDrawing(string strModelName, Project pipingProjectPart, out string oFullPathName) {
    oFullPathName = string.Empty;
    try {
      if (IsValidDwgFile(strModelName, pipingProjectPart, out oFullPathName)) {
        string szPartType = PnPProjectUtils.GetProjectPartTypeFromDrawingFile(oFullPathName);
        if (string.IsNullOrEmpty(szPartType) ||
             (0 != String.Compare(szPartType, "Piping", true))) {
          return false;
        }

        return true;
      }
    } catch (System.Exception) { }
    return false;
  }

  public static bool IsValidOrthoDrawing(string strModelName, Project orthoProjectPart, out string oFullPathName) {
    oFullPathName = string.Empty;
    try {
      if (IsValidDwgFile(strModelName, orthoProjectPart, out oFullPathName)) {
        string szPartType = PnPProjectUtils.GetProjectPartTypeFromDrawingFile(oFullPathName);
        if (string.IsNullOrEmpty(szPartType) ||
             (0 != String.Compare(szPartType, "Ortho", true))) {
          return false;
        }
        // Membership is checked with the name as passed, not the resolved full path.
        PnPProjectFile prjFile = orthoProjectPart.GetDwgByLocalResolvedPath(strModelName);
        if (null != prjFile) {
          return true;
        }

        // We do a second check to see that the drawing actually exists within the project file structure.
        prjFile = orthoProjectPart.GetDwgFileByName(strModelName);
        if (prjFile != null) {
          return true;
        }
      }
    } catch (System.Exception) { }
    // The out path may already be filled even when false is returned, since it is set before the
    // type and membership checks.
    return false;
  }

  /// <summary>
  /// True only for an existing drawing whose part type is "PnId", case-insensitive; any exception
  /// yields false.
  /// </summary>
  public static bool IsValidPnIDDrawing(string strModelName, Project pipingProjectPart, out string oFullPathName) {
    oFullPathName = string.Empty;
    try {
      if (IsValidDwgFile(strModelName, pipingProjectPart, out oFullPathName)) {
        string szPartType = PnPProjectUtils.GetProjectPartTypeFromDrawingFile(oFullPathName);
        if (string.IsNullOrEmpty(szPartType) ||
             (0 != String.Compare(szPartType, "PnId", true))) {
          return false;
        }
        return true;
      }
    } catch (System.Exception) { }
    return false;
  }
} 
