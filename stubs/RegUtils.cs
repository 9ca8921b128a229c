// Stand-in for the host's registry helpers: the host's install folder is the folder the running
// program started from.
namespace Autodesk.ZenlaTro.Common;

using System;
using System.IO;

public static class RegUtils {
  public static string GetAcadVerticalPath(string fileName) {
    return Path.Combine(AppContext.BaseDirectory, fileName);
  }
}
