/*
 * Stores corridor models and bridge descriptors as strings in Revit extensible storage and reads
 * them back. Corridor models are serialized, turned into strings and kept as a string array on the
 * first View element that the document collector finds. A bridge descriptor is kept as a single
 * string field on its Group. Each schema is looked up by its fixed GUID and created the first time
 * it is needed. The static fields for the schemas and the host element are overwritten on every
 * call, so each read or write must re-run its check methods before using them. Every failure is
 * swallowed and reported as an empty list, null or false.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using CorridorModel;
using BrinoZa.Core;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RevitEntityDataOperations
{
  public static class EntityDataOperations
  {
    #region Fields
    private static Schema _landXmlSchema;
    private static Schema _descriptorSchema;

    /// <summary>
    /// Set as a side effect of CheckElement. The LandXml AssignEntity and ReadSchema use it right
    /// after calling CheckView, so that call must come first.
    /// </summary>
    private static Element _element;

    /// <summary>
    /// Schema.Lookup finds stored data only under these GUIDs. Entities saved under a different
    /// GUID would no longer be read.
    /// </summary>
    private static readonly System.Guid _guidLandXml = new System.Guid("{0E5547EB-E7F7-44F5-96A7-144499B541EB}");
    private static readonly System.Guid _guidBridgeDescriptor = new System.Guid("{AD0655A2-70F8-4C0E-A22E-B7B207DDF5CB}");
    #endregion

    #region Public Methods (for corridor plugin)
    /// <summary>
    /// Returns an empty list if there is no stored entity or the read fails. Strings that
    /// deserialize to null are skipped. An exception stops the loop but keeps the models already
    /// added.
    /// </summary>
    public static IList<Model> LoadLandXmls(Document doc)
    {
      IList<Model> models = new List<Model>();
      try
      {
        IList<string> landXmls = null;
        if (ReadSchema(ref landXmls, doc) && landXmls != null)
        {
          foreach (string landXml in landXmls)
          {
            using (var memoryStream = new MemoryStream(StringByteConversion.GetBytes(landXml)))
            {
              Model model = Model.Deserialize(memoryStream);
              if (model != null)
              {
                models.Add(model);
              }
            }
          }
        }
      }
      catch
      {
      }
      return models;
    }

    /// <summary>
    /// Replaces any stored model that has the same Name and appends the new one.
    /// </summary>
    public static void SaveLandXml(Model currentModel, Document doc)
    {
      // A transaction is opened only when the document is not already modifiable, so this also
      // works inside a caller's open transaction.
      Transaction transaction = doc.IsModifiable ? null : new Transaction(doc, "saveModel");
      try
      {
        if (transaction != null)
        {
          transaction.Start();
        }
        using (var memoryStream = new MemoryStream())
        {
          bool result = currentModel.Serialize(memoryStream);
          if (result)
          {
            IList<string> landXmls = null;
            // The return value is ignored. When nothing is stored yet, landXmls stays null and a
            // fresh list is started below.
            ReadSchema(ref landXmls, doc);

            if (landXmls == null)
            {
              landXmls = new List<string>();
            }
            else
            {
              // Walking backwards keeps RemoveAt from shifting indices not yet visited. For
              // example, with Count 3, removing index 2 leaves indices 0 and 1 where they were.
              for (var i = landXmls.Count - 1; i >= 0; i--)
              {
                using (var memStream = new MemoryStream(StringByteConversion.GetBytes(landXmls[i])))
                {
                  Model model = Model.Deserialize(memStream);
                  if (model != null && model.Name == currentModel.Name)
                  {
                    landXmls.RemoveAt(i);
                  }
                }
              }
            }
            memoryStream.Seek(0, SeekOrigin.Begin);
            byte[] array = memoryStream.ToArray();
            landXmls.Add(StringByteConversion.GetString(array));

            // The result is ignored. If no view or schema is available, the transaction still
            // commits with nothing written.
            AssignEntity(landXmls, doc);
          }
        }
        if (transaction != null)
        {
          transaction.Commit();
        }
      }
      catch
      {
        // The HasEnded check prevents rolling back a transaction that already committed or ended.
        if (transaction != null && !transaction.HasEnded())
        {
          transaction.RollBack();
        }
      }
      finally
      {
        if (transaction != null)
        {
          transaction.Dispose();
        }
      }
    }
    #endregion

    #region Public Methods (for BridgeDescriptor plugin)
    /// <summary>
    /// Returns null when the group has no descriptor entity or deserialization throws.
    /// </summary>
    public static BridgeDescriptor LoadBridgeDescriptor(Group group)
    {
      try
      {
        string descriptor = null;
        if (ReadSchema(ref descriptor, group) && descriptor != null)
        {
          return BridgeDescriptor.Deserialize(descriptor);
        }
      }
      catch
      {
      }
      return null;
    }

    public static void SaveBridgeDescriptor(BridgeDescriptor descriptor, Group group, Document doc)
    {
      // No transaction is started here, so the caller must already have one open for the write to
      // succeed.
      AssignEntity(descriptor.Serialize(), group);
    }
    #endregion

    #region Static Utility Methods
    internal static bool CheckView(Document doc)
    {
      return CheckElement<View>(doc);
    }

    internal static Element GetView(Document doc)
    {
      return GetElement<View>(doc);
    }

    private static bool CheckElement<T>(Document doc) where T : Element
    {
      _element = GetElement<T>(doc);
      return _element != null;
    }

    /// <summary>
    /// Takes the first element of type T in collector order. Which View that is depends on the
    /// document, not on any choice made here.
    /// </summary>
    private static Element GetElement<T>(Document doc) where T : Element
    {
      return new FilteredElementCollector(doc).WherePasses(new ElementClassFilter(typeof(T))).OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// Deletes the existing entity before setting the new one, so the stored array equals landXmls
    /// exactly. Returns false if there is no view, the schema cannot be made, or any Revit call
    /// throws.
    /// </summary>
    internal static bool AssignEntity(IList<string> landXmls, Document doc)
    {
      try
      {
        if (CheckView(doc) && CheckSchemaLandXml())
        {
          Entity entity = new Entity(_landXmlSchema);

          entity.Set("LandXmls", landXmls);

          if (_element.GetEntity(_landXmlSchema) != null)
          {
            _element.DeleteEntity(_landXmlSchema);
          }

          _element.SetEntity(entity);
        }
        else
        {
          return false;
        }
      }
      catch
      {
        return false;
      }

      return true;
    }

    internal static bool AssignEntity(string descriptor, Group group)
    {
      try
      {
        if (CheckSchemaDescriptor())
        {
          Entity entity = new Entity(_descriptorSchema);

          entity.Set("Descriptor", descriptor);

          if (group.GetEntity(_descriptorSchema) != null)
          {
            group.DeleteEntity(_descriptorSchema);
          }

          group.SetEntity(entity);
        }
        else
        {
          return false;
        }
      }
      catch
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns false when there is no view, no schema, or no entity on the view, and landXmls is
    /// then left as passed in.
    /// </summary>
    internal static bool ReadSchema(ref IList<string> landXmls, Document doc)
    {
      try
      {
        if (CheckView(doc) && CheckSchemaLandXml())
        {
          Entity entity = _element.GetEntity(_landXmlSchema);
          if (entity != null && entity.Schema != null)
          {
            landXmls = entity.Get<IList<string>>(_landXmlSchema.GetField("LandXmls"));
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      catch
      {
        return false;
      }

      return true;
    }

    internal static bool ReadSchema(ref string descriptor, Group group)
    {
      try
      {
        if (CheckSchemaDescriptor())
        {
          Entity entity = group.GetEntity(_descriptorSchema);
          if (entity != null && entity.Schema != null)
          {
            descriptor = entity.Get<string>(_descriptorSchema.GetField("Descriptor"));
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      catch
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Looks the schema up first and creates it only when absent. Returns false only if creation
    /// also fails.
    /// </summary>
    private static bool CheckSchemaLandXml()
    {
      _landXmlSchema = Schema.Lookup(_guidLandXml);
      if (_landXmlSchema == null)
      {
        _landXmlSchema = CreateSchemaLandXml();
      }
      return _landXmlSchema != null;
    }

    private static bool CheckSchemaDescriptor()
    {
      _descriptorSchema = Schema.Lookup(_guidBridgeDescriptor);
      if (_descriptorSchema == null)
      {
        _descriptorSchema = CreateSchemaDescriptor();
      }
      return _descriptorSchema != null;
    }

    /// <summary>
    /// Builds a publicly readable and writable schema with one string array field. Any exception
    /// yields null, which makes CheckSchemaLandXml return false.
    /// </summary>
    private static Schema CreateSchemaLandXml()
    {
      Schema schema = null;
      try
      {
        using (var schemaBuilder = new SchemaBuilder(_guidLandXml))
        {
          schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
          schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
          schemaBuilder.SetSchemaName("CorridorStrings");

          using (var fieldBuilder = schemaBuilder.AddArrayField("LandXmls", typeof(string)))
          {
            fieldBuilder.SetDocumentation("List of LandXmls with corridors imported to current document.");
          }

          schema = schemaBuilder.Finish();
        }
      }
      catch
      {
      }
      return schema;
    }

    /// <summary>
    /// Builds a publicly readable and writable schema with one simple string field. Any exception
    /// yields null.
    /// </summary>
    private static Schema CreateSchemaDescriptor()
    {
      Schema schema = null;
      try
      {
        using (var schemaBuilder = new SchemaBuilder(_guidBridgeDescriptor))
        {
          schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
          schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
          schemaBuilder.SetSchemaName("BridgeDescriptor");

          using (var fieldBuilder = schemaBuilder.AddSimpleField("Descriptor", typeof(string)))
          {
            fieldBuilder.SetDocumentation("Descriptor of bridge contained in group.");
          }

          schema = schemaBuilder.Finish();
        }
      }
      catch
      {
      }
      return schema;
    }

    /// <summary>
    /// Returns the LandXml schema after ensuring it exists, or null if creation failed.
    /// </summary>
    private static Schema GetSchema()
    {
      CheckSchemaLandXml();
      return _landXmlSchema;
    }
    #endregion
  }
}
