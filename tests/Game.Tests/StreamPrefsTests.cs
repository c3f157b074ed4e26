/*
 * Checks that StreamPrefs.Load fills in defaults from the "primitive" resource, which is an XML
 * list of keys with typed values. It also checks that values of many types, once written with the
 * setters, survive Save, DeleteAll and a second Load from the same file.
 */
using System.IO;
using UnityEngine;

namespace Game.Tests
{
    public class StreamPrefsTests : GameTest
    {
        [Fact]
        public void PrefsStartFromPrimitiveDefaultsAndSurviveSaveAndReload()
        {
            EngineHost.RegisterResource("primitive", new TextAsset(
                "<ArrayOfKeyValuePairOfStringAnyType xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'>" +
                "<KeyValuePairOfStringAnyType><Key>music</Key><Value xsi:type='xsd:boolean'>true</Value></KeyValuePairOfStringAnyType>" +
                "<KeyValuePairOfStringAnyType><Key>level</Key><Value xsi:type='xsd:int'>3</Value></KeyValuePairOfStringAnyType>" +
                "</ArrayOfKeyValuePairOfStringAnyType>"));
            var file = Path.Combine(dataPath, "prefs.bin");
            // The first Load must succeed and give the music and level values declared in the
            // registered resource.
            Assert.True(StreamPrefs.Load(file));
            Assert.True(StreamPrefs.GetBool("music"));
            Assert.Equal(3, StreamPrefs.GetInt32("level"));

            StreamPrefs.SetInt32("level", 4);
            StreamPrefs.SetString("chef", "猫");
            StreamPrefs.SetBytes("dish", new byte[] { 1, 2 });
            StreamPrefs.SetChar("grade", 'A');
            StreamPrefs.SetDecimal("coins", 12.5m);
            StreamPrefs.SetUInt64("time", ulong.MaxValue);
            // The values cover awkward cases: a non-ASCII string, a byte array, a decimal,
            // ulong.MaxValue and an enum. GetEnum later reads the enum back with KeyCode.A as its
            // second argument.
            StreamPrefs.SetEnum("key", KeyCode.L);
            StreamPrefs.Save();
            // DeleteAll clears the values held in memory after saving, so the values asserted
            // below can only come from the file.
            StreamPrefs.DeleteAll();

            Assert.True(StreamPrefs.Load(file, true));
            Assert.True(StreamPrefs.GetBool("music"));
            // music was never set, yet it still reads true after the reload, while level reads the
            // saved 4 and not the resource's 3.
            Assert.Equal(4, StreamPrefs.GetInt32("level"));
            Assert.Equal("猫", StreamPrefs.GetString("chef"));
            Assert.Equal(new byte[] { 1, 2 }, StreamPrefs.GetBytes("dish"));
            Assert.Equal('A', StreamPrefs.GetChar("grade"));
            Assert.Equal(12.5m, StreamPrefs.GetDecimal("coins"));
            Assert.Equal(ulong.MaxValue, StreamPrefs.GetUInt64("time"));
            Assert.Equal(KeyCode.L, StreamPrefs.GetEnum("key", KeyCode.A));
        }
    }
}
