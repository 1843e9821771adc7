/*
 * Checks the INI reader and writer, the path and file helpers, and current-user registry access.
 * Each test works on its own temporary file, folder or randomly named registry key.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using CyteNor.Common.Interop;
using CyteNor.Common.IO;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cIniFileTests
    {
        [Fact]
        public void IniFileIsSavedAndLoaded()
        {
            string strPath = Path.GetTempFileName();
            // The input covers the edge cases. A key before any section is dropped, and a line
            // without '=' is skipped. The blank-named section "[ ]" is ignored, so its Nom lands
            // in Base. The repeated [Base] merges, with the later Serveur value replacing the
            // first while the key keeps its first position. Keys are trimmed, and a value is split
            // at the first '='.
            File.WriteAllText(strPath, "orpheline=1\n[Base]\nServeur = localhost \nChaine=a=b\nsans egal\n[ ]\nNom=x\n\n[Base]\nServeur=autre\n");
            cIniFile ini = cIniFile.Load(strPath);
            Assert.Equal(new[] { "Base" }, ini.Sections);
            Assert.Equal(new[] { "Serveur", "Chaine", "Nom" }, ini.Keys("Base"));
            Assert.Equal("autre", ini["Base", "Serveur"]);
            Assert.Equal("a=b", ini["Base", "Chaine"]);
            // A missing section or key reads as an empty string, not null.
            Assert.Equal(string.Empty, ini["Autre", "Cle"]);

            ini["Autre", "Cle"] = "v";
            ini.Save();
            // Save writes sections and keys in first-seen order, with a blank line after each
            // section.
            Assert.Equal("[Base]|Serveur=autre|Chaine=a=b|Nom=x||[Autre]|Cle=v|", string.Join("|", File.ReadAllLines(strPath)) + "|");
            Assert.Equal("v", cIniFile.Load(strPath)["Autre", "Cle"]);

            // An empty path throws ArgumentNullException but a blank one throws ArgumentException.
            // An empty section name in the indexer also throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => cIniFile.Open(""));
            Assert.Throws<ArgumentException>(() => cIniFile.Open("  "));
            Assert.Throws<ArgumentNullException>(() => ini["", "Cle"]);
        }

        [Fact]
        public void FilesArePlacedCopiedAndDeleted()
        {
            // strCombine leaves exactly one backslash between the parts, and strBuildFileName adds
            // the dot only when the extension lacks it.
            Assert.Equal("C:\\a\\b", cFilePath.strCombine("C:\\a\\", "b"));
            Assert.Equal("C:\\a\\b", cFilePath.strCombine("C:\\a", "\\b"));
            Assert.Equal("f.txt", cFilePath.strBuildFileName("f", ".txt"));
            Assert.Equal("f.txt", cFilePath.strBuildFileName("f", "txt"));

            string strDir = Path.Combine(Path.GetTempPath(), "cytenor_" + Guid.NewGuid().ToString("N"));
            string strSource = Path.Combine(strDir, "sub", "a.txt"), strCopy = Path.Combine(strDir, "b.txt");
            Assert.True(FileUtility.CreateDirectories(strSource));
            File.WriteAllText(strSource, "abc");
            // The arguments are source then destination; a source that does not exist yet gives
            // false.
            Assert.False(cFilePath.CopyIfFileExist(strCopy, strSource));
            Assert.True(cFilePath.CopyIfFileExist(strSource, strCopy));
            Assert.True(FileUtility.BolFilesHaveSameSize(strSource, strCopy));
            Assert.Equal(3, FileUtility.GetFileSize(strCopy));
            Assert.True(FileUtility.BolFileCanBeOverwritten(strCopy));

            Collection<cFilePath.structFile> files = new Collection<cFilePath.structFile>
            {
                new cFilePath.structFile(strDir, "absent.txt"), new cFilePath.structFile(strDir, "b.txt")
            };
            // CoalesceFile returns the first listed file that exists, and once none exists it
            // returns an entry whose strName is null.
            Assert.Equal("b.txt", cFilePath.CoalesceFile(files).strName);
            Assert.True(cFilePath.bolDeleteFile(strCopy));
            Assert.False(File.Exists(strCopy));
            // Deleting a file that is already gone still reports true.
            Assert.True(cFilePath.bolDeleteFile(strCopy));
            Assert.Null(cFilePath.CoalesceFile(files).strName);
        }

        [Fact]
        public void RegistryValuesAreWrittenAndRead()
        {
            string strKey = "Software\\CyteNorTests\\" + Guid.NewGuid().ToString("N");
            cRegistryEditor.setCurrentUserKeyValue("HKEY_CURRENT_USER\\" + strKey, "Cle", "Valeur");
            // Writing null leaves the earlier value in place. The setter takes the full path with
            // the HKEY_CURRENT_USER prefix, while the getter takes the path below that hive; an
            // empty path reads as null.
            cRegistryEditor.setCurrentUserKeyValue("HKEY_CURRENT_USER\\" + strKey, "Cle", null);
            Assert.Equal("Valeur", cRegistryEditor.getCurrentUserKeyValue(strKey, "Cle"));
            Assert.Null(cRegistryEditor.getCurrentUserKeyValue(strKey, "Absente"));
            Assert.Null(cRegistryEditor.getCurrentUserKeyValue("", "Cle"));
        }
    }
}
