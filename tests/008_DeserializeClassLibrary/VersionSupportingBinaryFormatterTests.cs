/*
 * Checks that VersionSupportingBinaryFormatter reads streams written by the standard
 * BinaryFormatter. SaveAs serializes a V1 object and renames its class in the raw bytes, so the
 * reader meets a stream that names V2, or an unknown type, but carries V1's fields. The V2 classes
 * mark with attributes how old fields map and how new ones are filled. Two tests use unchanged
 * streams, one holding a framework type and one holding an object cycle.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using DeserializeClassLibrary;
using Tests.TextEditor;
using Xunit;

namespace Tests.Deserialize
{
    [Serializable]
    public class SavedDocV1
    {
        public string title = "plan";
        public int pages = 3;
    }

    // The same class in a later version: one field more.
    [Serializable]
    public class SavedDocV2
    {
        public string title;
        public int pages;
        public string author = "nobody";
    }

    [Serializable]
    public class SavedShapeBase
    {
        /// <summary>
        /// Readonly and set only by the constructor; V2's constructor passes "", so the "circle"
        /// read back must come from the stream's base-class field.
        /// </summary>
        public readonly string kind;
        public SavedShapeBase(string kind) { this.kind = kind; }
    }

    [Serializable]
    public class SavedShapeV1 : SavedShapeBase
    {
        int w = 4;
        public SavedShapeV1() : base("circle") { }
    }

    // The same class in a later version: a field renamed and one added with a default.
    [Serializable]
    public class SavedShapeV2 : SavedShapeBase
    {
        /// <summary>
        /// The stream holds this value, 4, under V1's field name "w"; the attribute lets it land
        /// here.
        /// </summary>
        [DeserializationOldName("w")] int width;
        /// <summary>
        /// Absent from the stream, so the test expects "solid" here rather than null.
        /// </summary>
        [DeserializationDefaultValue("solid")] public string border;
        public SavedShapeV2() : base("") { }
        public int Width { get { return width; } }
    }

    [Serializable]
    public class DocHolder
    {
        /// <summary>
        /// Typed as object so a test can nest any type, known or not, inside one that does load.
        /// </summary>
        public object content;
    }

    public class VersionSupportingBinaryFormatterTests
    {
        // Saves graph with BinaryFormatter, renaming the class in the stream as a later build would see it.
        static MemoryStream SaveAs(object graph, string oldName, string newName)
        {
            MemoryStream saved = new MemoryStream();
            new BinaryFormatter().Serialize(saved, graph);
            byte[] bytes = saved.ToArray();
            // Each match of oldName's bytes is overwritten in place with newName's bytes, so the
            // two must have the same byte length, as "SavedDocV1" and "SavedDocV2" do. A longer
            // name would overwrite the bytes after the match, and a shorter one would leave part
            // of the old name.
            byte[] from = Encoding.UTF8.GetBytes(oldName), to = Encoding.UTF8.GetBytes(newName);
            for (int i = 0; i + from.Length <= bytes.Length; i++)
            {
                int j = 0;
                while (j < from.Length && bytes[i + j] == from[j]) j++;
                if (j == from.Length) Array.Copy(to, 0, bytes, i, to.Length);
            }
            return new MemoryStream(bytes);
        }

        [Fact]
        public void ObjectLoadsAfterAFieldWasAdded()
        {
            object loaded = new VersionSupportingBinaryFormatter().Deserialize(
                SaveAs(new SavedDocV1 { title = "orders", pages = 7 }, "SavedDocV1", "SavedDocV2"));
            SavedDocV2 doc = Assert.IsType<SavedDocV2>(loaded);
            Assert.Equal("orders", doc.title);
            Assert.Equal(7, doc.pages);
        }

        [Fact]
        public void UnknownTypeLoadsAsOldTypesSubstitute()
        {
            // "SavedDocXX" has the same length as "SavedDocV1" but names no class, so only the
            // inner object lacks a type while the holder still loads.
            object loaded = new VersionSupportingBinaryFormatter().Deserialize(
                SaveAs(new DocHolder { content = new SavedDocV1() }, "SavedDocV1", "SavedDocXX"));
            DocHolder holder = Assert.IsType<DocHolder>(loaded);
            Assert.IsType<OldTypesSubstitute>(holder.content);
        }

        // A saved project holds the types of the program's own assemblies and a few framework ones; any other loads as the substitute.
        [Fact]
        public void AFrameworkTypeNoProjectHoldsLoadsAsOldTypesSubstitute()
        {
            MemoryStream saved = new MemoryStream();
            new BinaryFormatter().Serialize(saved, new DocHolder { content = new System.Collections.Stack() });
            // Rewound so that deserializing starts at the beginning of what was just written.
            saved.Position = 0;
            DocHolder holder = Assert.IsType<DocHolder>(new VersionSupportingBinaryFormatter().Deserialize(saved));
            Assert.IsType<OldTypesSubstitute>(holder.content);
        }

        [Fact]
        public void ObjectLoadsWithItsBaseClassFieldsARenamedFieldAndTheDefaultOfANewOne()
        {
            object loaded;
            using (ModalDriver driver = new ModalDriver())
            {
                loaded = new VersionSupportingBinaryFormatter().Deserialize(SaveAs(new SavedShapeV1(), "SavedShapeV1", "SavedShapeV2"));
                // Any message the loader shows would be collected by the driver; the assertion
                // requires loading to go through without one.
                Assert.Empty(driver.Messages);
            }
            SavedShapeV2 shape = Assert.IsType<SavedShapeV2>(loaded);
            Assert.Equal("circle", shape.kind);
            Assert.Equal(4, shape.Width);
            Assert.Equal("solid", shape.border);
        }

        // A saved diagram is full of such cycles (a connection and the shapes it joins).
        [Fact]
        public void ObjectsThatReferToEachOtherLoad()
        {
            // first.content is second and second.content is first, a two-object cycle; Assert.Same
            // below checks that the reference comes back to the very object loaded, not to a copy.
            DocHolder first = new DocHolder(), second = new DocHolder { content = first };
            first.content = second;
            MemoryStream saved = new MemoryStream();
            new BinaryFormatter().Serialize(saved, first);
            saved.Position = 0;
            object loaded;
            using (ModalDriver driver = new ModalDriver())
            {
                loaded = new VersionSupportingBinaryFormatter().Deserialize(saved);
                Assert.Empty(driver.Messages);
            }
            DocHolder holder = Assert.IsType<DocHolder>(loaded);
            Assert.Same(holder, ((DocHolder)holder.content).content);
        }
    }
}
