/*
 * Tests the drawing checks against an Ortho part whose folder is a fresh temporary directory. Each
 * test writes .dwg files whose first line names a part type. It then expects three things: names
 * resolve to full paths under the part folder, each check accepts only its own part type in any
 * letter case, and an ortho drawing outside the part folder is rejected.
 */
namespace Autodesk.ZenlaTro.P3dProjectParts.Tests;

using System.IO;

using Autodesk.ZenlaTro.ProjectManager;
using Xunit;

public class OrthoDocUtilsTests {
  private readonly Project m_part = new OrthoPartFactory().CreateInstance();

  public OrthoDocUtilsTests() {
    // xUnit builds a new instance for each test, so every test starts with its own empty folder.
    m_part.ProjectDwgDirectory = Directory.CreateTempSubdirectory().FullName;
  }

  internal static string WriteDrawing(string folder, string fileName, string partType) {
    string path = Path.Combine(folder, fileName);
    // ReadLine in GetProjectPartTypeFromDrawingFile drops the trailing newline, so the part type
    // reads back exactly as written.
    File.WriteAllText(path, partType + "\n");
    return path;
  }

  [Fact]
  public void ResolvesNamesUnderThePartFolder() {
    string o1 = WriteDrawing(m_part.ProjectDwgDirectory, "O1.dwg", "Ortho");
    string plan = WriteDrawing(m_part.ProjectDwgDirectory, "plan.txt.dwg", "Ortho");

    Assert.True(OrthoDocUtils.IsValidDwgFile("O1", m_part, out string path));
    Assert.Equal(o1, path);
    // "plan.txt" finds "plan.txt.dwg" only because GetDwgFileByName also tries the name with
    // ".dwg" appended.
    Assert.True(OrthoDocUtils.IsValidDwgFile("plan.txt", m_part, out path));
    Assert.Equal(plan, path);
    // Both failing lookups are expected to leave the out path empty.
    Assert.False(OrthoDocUtils.IsValidDwgFile("", m_part, out path));
    Assert.Empty(path);
    Assert.False(OrthoDocUtils.IsValidDwgFile("missing", m_part, out path));
    Assert.Empty(path);
  }

  [Fact]
  public void EachCheckAcceptsItsOwnPartTypeInAnyCase() {
    WriteDrawing(m_part.ProjectDwgDirectory, "P1.dwg", "PIPING");
    WriteDrawing(m_part.ProjectDwgDirectory, "O1.dwg", "ortho");
    WriteDrawing(m_part.ProjectDwgDirectory, "I1.dwg", "pnid");

    Assert.True(OrthoDocUtils.IsValid3dDrawing("P1", m_part, out _));
    Assert.False(OrthoDocUtils.IsValid3dDrawing("O1", m_part, out _));
    Assert.True(OrthoDocUtils.IsValidOrthoDrawing("O1", m_part, out _));
    Assert.False(OrthoDocUtils.IsValidOrthoDrawing("I1", m_part, out _));
    Assert.True(OrthoDocUtils.IsValidPnIDDrawing("I1", m_part, out _));
    Assert.False(OrthoDocUtils.IsValidPnIDDrawing("P1", m_part, out _));
  }

  [Fact]
  public void OrthoDrawingMustBelongToThePart() {
    string own = WriteDrawing(m_part.ProjectDwgDirectory, "O1.dwg", "Ortho");
    string other = WriteDrawing(Directory.CreateTempSubdirectory().FullName, "O1.dwg", "Ortho");

    Assert.True(OrthoDocUtils.IsValidOrthoDrawing(own, m_part, out _));
    Assert.True(OrthoDocUtils.IsValidOrthoDrawing("O1", m_part, out _));
    // The same file name in another folder does not match, because GetDwgByLocalResolvedPath
    // compares full paths; the out path is expected to echo the given path.
    Assert.False(OrthoDocUtils.IsValidOrthoDrawing(other, m_part, out string path));
    Assert.Equal(other, path);
  }
}
