using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Bridge.Context
{
    /// <summary>
    /// The bridge as a product of the host it is built in: each call goes to the host context of
    /// every element (the BIM host's family instances or the CAD host's solids).
    /// </summary>
    public class BBridgeProduct : IBBridgeProduct
    {
        private readonly BBridge _Bridge;

        public BBridgeProduct(BBridge bridge)
        {
            _Bridge = bridge;
        }

        public virtual BBridge Bridge
        {
            get { return _Bridge; }
        }

        public virtual string Name
        {
            get { return _Bridge.Name; }
        }

        public virtual REXInterfaceType ProductType
        {
            get { return _Bridge.Extension.Context.Product.Type; }
        }

        /// <summary>
        /// The host contexts of the bridge's elements, in element order.
        /// </summary>
        protected virtual IEnumerable<IBElementContext> GetContexts()
        {
            foreach (var element in _Bridge.GetElements().GetAll())
            {
                if (element.Revit != null)
                {
                    yield return element.Revit;
                }
                else if (element.Civil3D != null)
                {
                    yield return element.Civil3D;
                }
            }
        }

        public virtual bool CanRefresh()
        {
            bool result = true;
            foreach (var context in GetContexts())
            {
                var revit = context as IBElementRevit;
                if (revit != null)
                {
                    result &= revit.CanRefresh();
                }
            }
            return result;
        }

        /// <summary>
        /// Creates every creatable element in the host; all are tried, the result is false when
        /// one fails.
        /// </summary>
        public virtual bool Create()
        {
            bool result = true;
            foreach (var element in _Bridge.GetElements().GetAll().GetCreatable())
            {
                IBElementContext context = (IBElementContext)element.Revit ?? element.Civil3D;
                if (context != null)
                {
                    result &= context.Create();
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes from the BIM host's document the family instances recorded for the bridge
        /// (<see cref="BBridge.RevitIds"/>) that no element of it holds any longer.
        /// </summary>
        public virtual void DeleteUnused()
        {
            var extensionRevit = _Bridge.Extension.ExtensionRevit;
            if (extensionRevit == null)
            {
                return;
            }
            var used = new HashSet<int>(_Bridge.GetElements().GetAll()
                .Select(element => element.Revit as IBElementRevitExtended)
                .Where(revit => revit != null && revit.FamilyInstanceId > 0)
                .Select(revit => revit.FamilyInstanceId));
            var document = extensionRevit.Document;
            foreach (var id in _Bridge.RevitIds.Distinct())
            {
                if (id > 0 && !used.Contains(id) && document.GetElement(new Autodesk.Revit.DB.ElementId(id)) != null)
                {
                    document.Delete(new Autodesk.Revit.DB.ElementId(id));
                }
            }
        }

        public virtual void Refresh()
        {
            foreach (var context in GetContexts())
            {
                context.Refresh();
            }
        }

        public virtual bool Update()
        {
            bool result = true;
            foreach (var element in _Bridge.GetElements().GetAll().GetCreatable())
            {
                IBElementContext context = (IBElementContext)element.Revit ?? element.Civil3D;
                if (context != null)
                {
                    result &= context.Update();
                }
            }
            return result;
        }
    }
}
