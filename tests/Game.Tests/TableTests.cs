/*
 * Checks the game's config layer in two parts. First, SecureXmlSerializer's Base64 AES-ECB text
 * round trip and its encrypted XML save file round trip. Then ConfigTable5's CSV loading and typed
 * cell reads. Each table test loads a CSV string and then reads cells by row index and column
 * name, including cases that fall back to a default value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TableTests : Player
    {
        /// <summary>A plain object for the save-file round trip.</summary>
        public class SaveProbe
        {
            public int Gold;
            public string Name;
        }

        const string LongText = "id,isLoop,voiceOne\n2000,1,bgm_main\n2001,1,bgm_city\n背景音乐与音效的名字，比一个块长得多。";

        [Fact]
        public void TableFilesAreBase64OfAesEcbPkcs7()
        {
            // The CSV files are written by other tools: plain AES-256 in ECB mode with PKCS7
            // padding under the game's key, then Base64.
            using (Aes aes = Aes.Create())
            {
                // The key must encode to 32 UTF-8 bytes for AES-256, and both asserts hold only if
                // SecureXmlSerializer encrypts under this same key.
                aes.Key = Encoding.UTF8.GetBytes("REPLACE_WITH_32_BYTE_SECRET_KEY!");
                // LongText spans several 16-byte blocks and holds multibyte UTF-8 characters, so
                // padding and multi-block handling are exercised.
                byte[] bytes = aes.EncryptEcb(Encoding.UTF8.GetBytes(LongText), PaddingMode.PKCS7);
                Assert.Equal(LongText, SecureXmlSerializer.DecryptEcbPkcs7(Convert.ToBase64String(bytes)));
                // ECB uses no IV, so the same plaintext always encrypts to the same bytes, which
                // lets the ciphertexts be compared directly.
                Assert.Equal(Convert.ToBase64String(bytes), SecureXmlSerializer.EncryptEcbPkcs7(LongText));
            }
        }

        [Fact]
        public void SavedObjectLoadsBackFromItsFile()
        {
            Directory.CreateDirectory(DataPath);
            string path = Path.Combine(DataPath, "save.xml");
            // The non-ASCII Name checks that the text encoding survives serialize, encrypt, write,
            // read, decrypt and deserialize.
            File.WriteAllText(path, SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(SaveProbe), new SaveProbe { Gold = 1234, Name = "小明" }));

            var back = (SaveProbe)SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(SaveProbe), path);

            Assert.Equal(1234, back.Gold);
            Assert.Equal("小明", back.Name);
        }

        [Fact]
        public void RowTableTakesItsHeaderFromTheSecondLine()
        {
            // Line 0 is a note for people, line 1 the column names; blank lines do not count.
            string csv = "编号,名字,列表\r\nid,name,list\r\n\r\n1,alpha,1_2_3\r\n2,beta,\r\n3\r\n";
            // The rows are "1,alpha,1_2_3", "2,beta," and the one-cell "3"; the blank line is
            // skipped, so the table has 3 rows.
            var table = new ConfigTable5();

            Assert.True(table.LoadCsvRowTable(csv));

            Assert.Equal(3, table.RowCount());
            Assert.Equal(1, table.GetCell<int>(0, "id"));
            Assert.Equal("alpha", table.GetCell<string>(0, "name"));
            // The column name is trimmed before lookup, so " id " finds "id" in row 1 and yields
            // 2.
            Assert.Equal(2, table.GetCell<int>(1, " id "));
            // A cell that does not parse as the requested type, a missing column and an
            // out-of-range row all read as the type's default.
            Assert.Equal(0, table.GetCell<int>(0, "name"));
            Assert.Equal(0, table.GetCell<int>(0, "missing"));
            Assert.Equal(0, table.GetCell<int>(7, "id"));
        }

        [Fact]
        public void ListCellsSplitOnUnderscoreAndEmptyCellsGiveEmptyLists()
        {
            var table = new ConfigTable5();
            table.LoadCsvRowTable("说明\nid,list\n1,1_2_3\n2,\n3,7\n");

            Assert.Equal(new List<int> { 1, 2, 3 }, table.GetListCell<int>(0, "list"));
            // An empty cell gives an empty list, not a list holding one empty or zero item.
            Assert.Empty(table.GetListCell<int>(1, "list"));
            // A cell without an underscore becomes a one-item list.
            Assert.Equal(new List<int> { 7 }, table.GetListCell<int>(2, "list"));
            Assert.Equal(new List<string> { "1", "2", "3" }, table.GetListCell<string>(0, "list"));
        }

        [Fact]
        public void SceneTableSkipsThreeLinesAfterItsTrimmedHeader()
        {
            var table = new ConfigTable5();
            // The header is trimmed to "SceneID" and "Name", the three lines after it are skipped,
            // and the two lines left become rows.
            table.LoadCsvTable(" SceneID , Name \nuint,string\n场景编号,名字\n注释,注释\n1,Main\n2,City\n");

            Assert.Equal(2, table.RowCount());
            Assert.Equal(1u, table.GetCell<uint>(0, "SceneID"));
            Assert.Equal("City", table.GetCell<string>(1, "Name"));
        }

        [Fact]
        public void VectorAndColourCells()
        {
            var table = new ConfigTable5();
            table.LoadCsvRowTable("说明\npos,color\n1_2_3,FF0000\n");

            // "1_2_3" splits on underscores into x, y and z.
            Assert.Equal(new Vector3(1f, 2f, 3f), table.GetVector3Underscore(0, "pos"));
            Assert.True(Color.red == table.GetColorHeader(0, "color"));
            // A missing column reads as blue, so a red result can only come from the parsed
            // "FF0000".
            Assert.True(Color.blue == table.GetColorHeader(0, "missing"));
        }
    }
}
