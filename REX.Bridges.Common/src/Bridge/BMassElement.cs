#region << 파일 설명 >>
/* ================================================================================
 * 교량 부재 설명 - 교량 관련 객체의 기초
 * ================================================================================
 */
#endregion << 파일 설명 >>

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using REX.Bridges.Common.Bridge.Dependency;
using REX.Bridges.Common.Bridge.Forms;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using REX.Foundation.Mathematics;
using Autodesk.REX.Framework;
using REX.Mathematics;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Represents a mass element of the Bridge.
	/// </summary>
	public abstract class BMassElement : BSpannedElement, IBElementWithValidation2
	{
		/// <summary>
		/// Takes the first two entries of the bridge's abutments as the front and back supports.
		/// The bridge therefore needs at least two abutments, and both must cast to BSupport.
		/// </summary>
		public BMassElement(BBridge bridge) : base(bridge, (BSupport) bridge.WithAbutments.Abutments[0],
		                                           (BSupport) bridge.WithAbutments.Abutments[1])
		{
		}

		public BMassElement(BBridge bridge, BSupport frontSupport, BSupport backSupport)
			: base(bridge, frontSupport, backSupport)
		{
		}

		#region Serialization

		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected BMassElement(System.Runtime.Serialization.SerializationInfo info,
		                   System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Join Element
			JoinElementId = info.GetString(nameof(JoinElementId));
		}

		/// <inheritdoc />
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                           System.Runtime.Serialization.StreamingContext context)
		{
			// The base data is written first. The joined element is then saved as its ID, not as a
			// reference: an unjoined element writes string.Empty. On load, the JoinElementId
			// setter resolves the ID back through Bridge.GetElementByID.
			base.GetObjectData(info, context);

			// Join Element
			info.AddValue(nameof(JoinElementId), JoinElementId);
		}

		#endregion Serialization


		#region IBCommon2

		/// <summary>
		/// Adds nothing of its own: it returns the base dump followed by a line break.
		/// </summary>
		public override string DumpInformation()
		{
			var result = new StringBuilder();
			result.AppendLine(base.DumpInformation());

			return result.ToString();
		}

		#endregion
        

		#region Methods

		/// <inheritdoc />
		public override bool IsOnStation(double station, double skewAngle)
		{
			// Returns true for any station between the first and last cross-section stations,
			// inclusive, whatever the skew. For example, with sections at 100 and 250, station 180
			// returns true and station 300 falls through to the base check.
			if (station >= CrossSections[0].Station && station <= CrossSections[CrossSections.Count - 1].Station)
			{
				return true;
			}
			return base.IsOnStation(station, skewAngle);
		}

		#region IBElementWithValidation & Validation

		/// <summary>
		/// Each read builds a fresh validator with ValidateMassElement registered, so overrides of
		/// that method are picked up.
		/// </summary>
		public BElementValidator2 Validator
		{
			get
			{
				var validator = new BElementValidator2(this);

				var validateMassElement = new BElementValidationFunctionDelegate(ValidateMassElement);

				validator.AddValidationFunction(validateMassElement);
				return validator;
			}
		}
		/// <summary>
		/// Reports zero and adds no messages here; subclasses override it to add their own checks.
		/// </summary>
		protected virtual int ValidateMassElement(BElement element, BElementMessages messages)
		{
			return 0;
		}
		#endregion

		#endregion Methods

		#region Properties

		public virtual BMassElement JoinElement
		{
			get
			{
				return _JoinElement;
			}
			set
			{
				// The previous partner is removed from JoinElementsCore before it is replaced, so
				// this setter never leaves a stale entry. Assigning null only removes the old one.
				if (_JoinElement != null)
				{
					JoinElementsCore.Remove(JoinElement);
				}
				_JoinElement = value;

				if (_JoinElement != null)
				{
					JoinElementsCore.Add(JoinElement);
				}
			}
		}

		/// <summary>
		/// Objects which girder joined to this one.
		/// </summary>
		protected virtual List<BMassElement> JoinElementsCore
		{
			get { return _JoinElementsCore ?? (_JoinElementsCore = new List<BMassElement>()); }
		}

		/// <summary>
		/// Gets the read-only objects which joined to this one.
		/// </summary>
		public virtual ReadOnlyCollection<BMassElement> JoinElements
		{
			// The read-only wrapper is built once over the backing list, so it shows later
			// additions and removals.
			get { return _JoinElements ?? (_JoinElements = _JoinElementsCore.AsReadOnly()); }
		}


		/// <summary>
		/// Gets or sets a ID of the <see cref="BMassElement"/> as the member of another girder to use as an element joined to this one.
		/// </summary>
		protected virtual string JoinElementId
		{
			get
			{
				return JoinElement == null ? string.Empty : JoinElement.ID;
			}
			set
			{
				// The `as` cast yields null for an ID that does not resolve to a mass element,
				// which clears the current join.
				BMassElement tempElement = this.Bridge.GetElementByID(value) as BMassElement;
				JoinElement = tempElement;
			}
		}
		/// <summary>
		/// Always true here; subclasses may override it.
		/// </summary>
		public virtual bool UseCrossSectionsBeforeAndAfter
		{
			get { return true; }
		}

		#region Fields

		private BMassElement _JoinElement;
		private ReadOnlyCollection<BMassElement> _JoinElements;

		/// <summary>
		/// Created eagerly so that JoinElements can wrap it even before JoinElementsCore is first
		/// read.
		/// </summary>
		private List<BMassElement> _JoinElementsCore = new List<BMassElement>();
		#endregion Fields

		#endregion Properties
	}
}
