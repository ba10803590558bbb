using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using BrinoZa.Core;
using CorridorModel;
using RevitEntityDataOperations;
using Xunit;

namespace Tests.Revit
{
    public class EntityDataOperationsTests
    {
        // A BIM document with one view (where corridor XML is kept) and one group (a bridge).
        private static Document SavedAndReloaded(Document document)
        {
            string path = Path.GetTempFileName();
            if (document == null)
            {
                File.WriteAllText(path, "<Document><View id=\"1\" name=\"Level 1\"/><Group id=\"2\" name=\"Bridge 1\"/></Document>");
            }
            else
            {
                DocumentFile.Save(document, path);
            }
            document = DocumentFile.Load(path);
            File.Delete(path);
            return document;
        }

        private static Group GroupOf(Document document)
        {
            return new FilteredElementCollector(document).OfClass(typeof(Group)).Cast<Group>().Single();
        }

        [Fact]
        public void CorridorXmlIsKeptByNameInTheDocumentFile()
        {
            var doc = SavedAndReloaded(null);
            EntityDataOperations.SaveLandXml(new Model { Name = "Road A", Version = "1" }, doc);
            EntityDataOperations.SaveLandXml(new Model { Name = "Road B" }, doc);
            // a model of a name already stored replaces the stored one
            EntityDataOperations.SaveLandXml(new Model { Name = "Road A", Version = "2" }, doc);

            var models = EntityDataOperations.LoadLandXmls(SavedAndReloaded(doc));
            Assert.Equal(new[] { "Road B", "Road A" }, models.Select(m => m.Name).ToArray());
            Assert.Equal("2", models[1].Version);
        }

        // The descriptor's own XML serializer passes through BentSection, whose members use Media3D,
        // which Mono lacks: this descriptor gives its XML itself, and the text stored on the group is
        // read back through the BIM host's storage under 021's schema GUID and field name.
        private class KnownXmlDescriptor : BridgeDescriptor
        {
            public override string Serialize()
            {
                return "<BridgeDescriptor Name=\"" + Name + "\" />";
            }
        }

        [Fact]
        public void BridgeDescriptorIsKeptOnItsGroupInTheDocumentFile()
        {
            var doc = SavedAndReloaded(null);
            using (var transaction = new Transaction(doc, "bridge"))
            {
                transaction.Start();
                EntityDataOperations.SaveBridgeDescriptor(new KnownXmlDescriptor { Name = "Curved" }, GroupOf(doc), doc);
                transaction.Commit();
            }
            // outside a transaction the group cannot be changed, so this one is not stored
            EntityDataOperations.SaveBridgeDescriptor(new KnownXmlDescriptor { Name = "Lost" }, GroupOf(doc), doc);

            var schema = Schema.Lookup(new Guid("AD0655A2-70F8-4C0E-A22E-B7B207DDF5CB"));
            var entity = GroupOf(SavedAndReloaded(doc)).GetEntity(schema);
            Assert.Equal("<BridgeDescriptor Name=\"Curved\" />", entity.Get<string>(schema.GetField("Descriptor")));
        }

        [Fact]
        public void DocumentWithNothingStoredGivesNoModelsAndNoDescriptor()
        {
            var doc = SavedAndReloaded(null);
            Assert.Empty(EntityDataOperations.LoadLandXmls(doc));
            Assert.Null(EntityDataOperations.LoadBridgeDescriptor(GroupOf(doc)));
        }
    }
}
