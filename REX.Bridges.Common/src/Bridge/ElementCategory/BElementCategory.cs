/*
 * Defines bridge element categories as values identified by a Guid, with a display text and an
 * optional image, and gathers them into group structs nested in one abstract container class per
 * element kind. Each group struct that implements IBElementCategoryType keeps its entries in
 * static fields and lists them in a shared ValuesStatic collection, which its Values property
 * returns. Two static helpers turn a sequence of categories into a comma-separated id string and
 * turn such a string back into categories by asking a BBridge to resolve each id. Static
 * initialisers run top to bottom, so each group's entries must come before the ValuesStatic list
 * that names them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Resources;

namespace REX.Bridges.Common.Bridge.ElementCategory
{
	/// <summary>
	/// A category is identified by its Guid. Text and Image are only for presentation and do not
	/// take part in equality.
	/// </summary>
	[Serializable]
	public abstract class BElementCategory
	{

		/// <summary>
		/// Writing and reading both rely on this exact string. GetElementCategories also rewrites
		/// bare commas into it before splitting.
		/// </summary>
		public const string ElementCategoriesIdsSeparator = ", ";

		/// <summary>
		/// Set once in the constructor from the id string. Equals, GetHashCode and Id are all
		/// derived from it through the Guid property.
		/// </summary>
		private readonly Guid _Guid;
		/// <summary>
		/// Holds a clone of the image given to the constructor, or null when none was given. The
		/// Image property hands it out unchanged.
		/// </summary>
		private readonly Image _Image;

		/// <summary>
		/// Stored as passed, including null. Equals and GetHashCode do not read it.
		/// </summary>
		private readonly string _Text;

		/// <summary>
		/// Subclasses report the group this category belongs to. That group is an
		/// IBElementCategoryType value, the interface the nested group structs implement with a
		/// Text heading and a Values list.
		/// </summary>
		public abstract IBElementCategoryType ElementCategoryType { get; }


		/// <summary>
		/// The params array is wrapped as it is. A null argument gives an empty collection instead
		/// of an exception.
		/// </summary>
		public static ReadOnlyCollection<BElementCategory> CreateReadOnlyCollection(params BElementCategory[] items)
		{
			if (items == null)
			{
				items = new BElementCategory[0];
			}

			// The array is not copied, so changes the caller later makes to an array passed
			// explicitly show through the collection. Null elements inside it are kept as they
			// are.
			return new ReadOnlyCollection<BElementCategory>(items);
		}
		
		/// <summary>
		/// Produces the text that GetElementCategories reads back. Ids appear in the order the
		/// sequence yields them, and a duplicate is written as often as it occurs.
		/// </summary>
		public static string	 GetElementCategoriesIds(IEnumerable<BElementCategory> elementCategories)
		{
			// Each id is written with the separator in front and the leading separator is cut off
			// afterwards. For ids A and B the buffer holds ", A, B" and the result is "A, B". An
			// empty sequence gives an empty string. A null sequence throws when the loop starts.
			StringBuilder result = new StringBuilder();
			// Held in a local so that the prefix added for each id and the characters cut off
			// afterwards come from one value. If the constant changes, the cut stays in step.
			string separator = ElementCategoriesIdsSeparator;

			foreach (BElementCategory elementCategory in elementCategories)
			{
				// Each pass adds two separator characters plus a 36-character id in the "D"
				// format. So n categories give 38n characters before the strip and 38n - 2 after:
				// two ids give 76, then 74. A null element throws here when its Id is read.
				result.Append(separator + elementCategory.Id);
			}

			// Only strip when at least one id was appended. Otherwise Remove would run past the
			// end of an empty buffer.
			if (result.Length > 0)
			{
				result.Remove(0, separator.Length);
			}

			return result.ToString();
		}

		/// <summary>
		/// Reverses GetElementCategoriesIds: the string is normalised, split into ids, and each id
		/// is resolved by the bridge. Split returns at least one piece, so even an empty string
		/// makes one lookup with an empty id. A null bridge therefore throws for any non-null
		/// input.
		/// </summary>
		public static BReadOnlyCollection<BElementCategory> GetElementCategories(string elementCategoriesHash, BBridge bridge)
		{
			// Both "A,B" and "A, B" are accepted. The first Replace turns every comma into ", ",
			// so "A, B" becomes "A,  B". The second collapses the doubled space back to "A, B". A
			// null string throws here.
			elementCategoriesHash = elementCategoriesHash.Replace(",", ElementCategoriesIdsSeparator).Replace("  ", " ");
			// The string is split on the exact separator. Any other spacing around a comma leaves
			// spaces inside the id that is looked up.
			string[] categories = elementCategoriesHash.Split(new string[] { ElementCategoriesIdsSeparator }, StringSplitOptions.None);

			// Filled in input order. Nothing in this loop removes duplicates, so "A, A" gives two
			// entries when the bridge resolves A.
			BCollection<BElementCategory> result = new BCollection<BElementCategory>();

			foreach (string id in categories)
			{
				// Ids the bridge does not resolve come back null and are skipped. Unknown or stale
				// ids are dropped, not reported, so the result can be shorter than the input list.
				BElementCategory elementCategory = bridge.GetElementCategory(id);

				if (elementCategory != null)
				{
					result.Add(elementCategory);
				}
			}

			return result.AsReadOnly();
		}

		/// <summary>
		/// Protected, so only subclasses such as BElementCategory&lt;T&gt; create categories. In
		/// this file every instance comes from a static field initialiser of a group struct.
		/// </summary>
		protected BElementCategory(string text, string id, Image image)
		{
			this._Text = text;
			// The id must parse as a Guid, or construction throws FormatException. Since these
			// instances sit in static fields, a bad literal fails the static initialisation of the
			// whole declaring struct. Upper- and lower-case literals both parse.
			this._Guid = new Guid(id);

			// When image is null, _Image keeps its default of null and Image returns null, as it
			// does for the many entries declared with a null image.
			if (image != null)
			{
				// The instance keeps its own copy from Image.Clone, so later changes to the image
				// passed in, or its disposal, do not reach the category.
				this._Image = (Image) image.Clone();
			}
		}

		/// <summary>
		/// Equality depends only on the Guid, not on the runtime type or the text. Two categories
		/// declared in different groups with the same id literal compare equal and share a hash
		/// code. Girder.SymmetryType and SpannedElement.SymmetryType use the same ids.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The as cast turns a null argument or a non-category object into null. The next line
			// then returns false instead of throwing.
			BElementCategory obj2 = obj as BElementCategory;
			if (obj2 == null) return false;
			// Both sides are read through the virtual Guid property, so a subclass that overrides
			// Guid changes equality. GetHashCode reads the same property, which keeps equal values
			// on equal hash codes.
			return obj2.Guid.Equals(this.Guid);
		}

		/// <summary>
		/// Equal Guids give equal hash codes, so categories can serve as dictionary keys and set
		/// members together with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return Guid.GetHashCode();
		}

		public virtual Guid Guid
		{
			get { return this._Guid; }
		}

		/// <summary>
		/// Formatted as lower-case hyphenated digits whatever case the literal used. Stored lists
		/// therefore always carry lower-case ids.
		/// </summary>
		public virtual string Id
		{
			// For the literal "97B1F0B2-8E8B-11DE-A106-9F2356D89593" of BElement.Type.Haunch this
			// returns "97b1f0b2-8e8b-11de-a106-9f2356d89593": 36 characters with four hyphens.
			get { return this._Guid.ToString("D"); }
		}

		/// <summary>
		/// Returns the stored clone itself on each call, so all callers share one Image object held
		/// by the category.
		/// </summary>
		public virtual Image Image
		{
			get { return this._Image; }
		}
		
		public virtual string Text
		{
			get { return this._Text; }
		}

		/// <summary>
		/// Only a container for category groups of abutments. The protected constructor on an
		/// abstract class keeps it from being instantiated.
		/// </summary>
		public abstract class Abutment
		{
			/// <summary>
			/// Protected and empty. The class only scopes its group structs, which callers reach as
			/// BElementCategory.Abutment.Type and
			/// BElementCategory.Abutment.BearingWallCrossSectionSlope.
			/// </summary>
			protected Abutment()
			{ }

			/// <summary>
			/// The abutment type group, with two entries that both carry images. All its state is
			/// static, so default(Abutment.Type).Values and the Values of any other value return
			/// the same list.
			/// </summary>
			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					// Looked up from the resource strings on each read. The struct caches nothing.
					get { return Resources.Strings.BElementCategory.Abutment_Type; }
				}

				/// <summary>
				/// Returns the shared static list, so every value of this struct sees the same
				/// collection.
				/// </summary>
				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				/// <summary>
				/// Its Id reads back as "80494ac2-cdde-484a-a461-dd010e9f995b", the literal
				/// unchanged because it is already lower-case.
				/// </summary>
				public static readonly BElementCategory<Type> NoWings
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Abutment_Type_NoWings,
												 "80494ac2-cdde-484a-a461-dd010e9f995b",
												 Resources.Images.BElementCategory.Abutment_Type_NoWings);

				public static readonly BElementCategory<Type> WithWings
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Abutment_Type_WithWings,
												 "9c551c98-99c9-4bd2-ae75-50591f059646",
												 Resources.Images.BElementCategory.Abutment_Type_WithWings);

				/// <summary>
				/// Static field initialisers run in textual order. This list must stay below the
				/// fields it names, or it would capture nulls. The same holds for every
				/// ValuesStatic below.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(NoWings, WithWings);




				/// <summary>
				/// These structs carry no instance state. Any two values of the same struct type
				/// are therefore equal, and a constant hash code stays consistent with that.
				/// </summary>
				public override bool Equals(object obj)
				{
					// A boxed Abutment.Type equals any other Abutment.Type but not a Barrier.Type,
					// although both implement IBElementCategoryType. A null argument returns false
					// before GetType could be called on it.
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					// Returning the group heading lets a boxed group value show that heading
					// wherever ToString is used for display.
					return this.Text;
				}
			}

			/// <summary>
			/// The second abutment group. It tells flat from sloped bearing walls with two entries
			/// that have no images.
			/// </summary>
			public struct BearingWallCrossSectionSlope : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Abutment_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return BearingWallCrossSectionSlope.ValuesStatic; }
				}

				/// <summary>
				/// Declared with a null image, so Image returns null here. Code reading Image has
				/// to handle null for both entries of this group.
				/// </summary>
				public static readonly BElementCategory<BearingWallCrossSectionSlope> Flat
					= new BElementCategory<BearingWallCrossSectionSlope>(Resources.Strings.BElementCategory.Abutment_BearingWallCrossSectionSlope_Flat,
																		 "9addc61f-76ed-450b-8cdb-0fb9ef156580",
																		 null);


				public static readonly BElementCategory<BearingWallCrossSectionSlope> Sloped
					= new BElementCategory<BearingWallCrossSectionSlope>(Resources.Strings.BElementCategory.Abutment_BearingWallCrossSectionSlope_Sloped,
																		 "053959e5-067d-4806-b4c3-e758152448d3",
																		 null);

				/// <summary>
				/// Lists Flat then Sloped, the declaration order.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Flat, Sloped);




				/// <summary>
				/// Boxed values of this struct equal each other but not Abutment.Type values, even
				/// though both structs are nested in Abutment.
				/// </summary>
				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}


		/// <summary>
		/// Container for the barrier type group, its only nested struct.
		/// </summary>
		public abstract class Barrier
		{
			protected Barrier()
			{ }

			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Barrier_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				/// <summary>
				/// The literal is upper-case, but Id returns
				/// "95782c0c-24e5-49c9-8531-10290f836d69". A list written by
				/// GetElementCategoriesIds therefore holds the lower-case form.
				/// </summary>
				public static readonly BElementCategory<Type> Sloped
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Barrier_Type_Sloped,
												 "95782C0C-24E5-49c9-8531-10290F836D69",
												 Resources.Images.BElementCategory.Barrier_Sloped);

				/// <summary>
				/// Sloped and Unsloped have different Guid literals, so they never compare equal.
				/// Each carries its own image resource.
				/// </summary>
				public static readonly BElementCategory<Type> Unsloped
							  = new BElementCategory<Type>(Resources.Strings.BElementCategory.Barrier_Type_Unsloped,
														   "E4FFBB73-30BF-4973-BC5B-B2945F01C866",
														   Resources.Images.BElementCategory.Barrier_Unsloped);


				/// <summary>
				/// The order of Values is the order given here, not the declaration order. Unsloped
				/// comes first although Sloped is declared first.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Unsloped, Sloped);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}


		/// <summary>
		/// Container for the bearing pedestal width group.
		/// </summary>
		public abstract class BearingPedestal
		{
			protected BearingPedestal()
			{ }


			/// <summary>
			/// Two width choices for a bearing pedestal, neither with an image.
			/// </summary>
			[Serializable]
			public struct Width : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.BElement_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Width.ValuesStatic; }
				}

				/// <summary>
				/// Initialised in textual order before ValuesStatic, which lists these two entries.
				/// </summary>
				public static BElementCategory<Width> NotExtended
					= new BElementCategory<Width>(Resources.Strings.BElementCategory.BearingPedestalWidth_NotExtended,
												  "1ad280e7-5676-4786-abb7-35fa01d2d58a",
												  null);

				/// <summary>
				/// ValuesStatic holds whatever object this field refers to when the static
				/// initialisers run.
				/// </summary>
				public static BElementCategory<Width> ExtendedToBoundaries
					= new BElementCategory<Width>(Resources.Strings.BElementCategory.BearingPedestalWidth_ExtendedToBoundaries,
												  "11adf6b5-0031-458e-9de4-7b433e0d5c23",
												  null);

				/// <summary>
				/// Lists NotExtended then ExtendedToBoundaries.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(NotExtended, ExtendedToBoundaries);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Container for the group that names the kinds of bridge element.
		/// </summary>
		public abstract class BElement
		{
			protected BElement()
			{ }

			/// <summary>
			/// Nine entries, one per kind of element, none with an image. ValuesStatic holds all
			/// nine.
			/// </summary>
			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.BElement_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				/// <summary>
				/// Inside this struct the simple names Abutment, Pier, Deck, Roadway, Barrier,
				/// BearingPedestal, Girder and Haunch bind to these fields, not to the container
				/// classes of the same names. Lookup searches the innermost type first, so
				/// ValuesStatic receives the category objects.
				/// </summary>
				public static BElementCategory<Type> Abutment
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Abutment,
												 "91900402-7ecc-4a88-9b23-849de611a8fe",
												 null);

				public static BElementCategory<Type> Pier
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Pier,
												 "cc5455ce-bbad-4728-bf22-9815bbb1a6c0",
												 null);

				public static BElementCategory<Type> Deck
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Deck,
												 "50e3d528-193e-402b-ab0c-ca3b5b52a72d",
												 null);

				public static BElementCategory<Type> Roadway
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Roadway,
												 "f56be03e-e3a9-4bff-ad84-d1d9f3a675be",
												 null);

				public static BElementCategory<Type> Bearing
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Bearing,
												 "f5d59056-ec14-4e7a-a0df-066450828cfc",
												 null);

				public static BElementCategory<Type> BearingPedestal
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_BearingPedestal,
												 "197d7c44-6a85-4633-803b-1bcd2a9f8d59",
												 null);

				public static BElementCategory<Type> Girder
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Girder,
												 "3b9221b7-2ea8-4112-a111-ce3179aeceeb",
												 null);

				public static BElementCategory<Type> Barrier
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Barrier,
												 "563ad1c8-cfee-4ebe-9cde-cee356137187",
												 null);

				/// <summary>
				/// The upper-case literal still yields a lower-case Id, so stored lists show it in
				/// the same form as the other eight entries of this group.
				/// </summary>
				public static BElementCategory<Type> Haunch
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.BElementType_Haunch,
												 "97B1F0B2-8E8B-11DE-A106-9F2356D89593",
												 null);

				/// <summary>
				/// The order here is not the declaration order: Barrier is listed before Bearing.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Abutment, Pier, Deck, Roadway, Barrier, Bearing, BearingPedestal, Girder, Haunch);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Container for the deck type group.
		/// </summary>
		public abstract class Deck
		{
			protected Deck()
			{ }

			/// <summary>
			/// Three deck shapes, each with an image.
			/// </summary>
			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Deck_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				public static readonly BElementCategory<Type> ConstantHeight
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Deck_ConstHeight,
												 "72AD2C4E-C100-4bd8-9C9F-B294652424D2",
												 Resources.Images.BElementCategory.Deck_ConstHeight);


				public static readonly BElementCategory<Type> VariableHeight
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Deck_VariableHeight,
												 "1100617F-450F-4a73-872E-1839A58DC4BB",
												 Resources.Images.BElementCategory.Deck_VariableHeight);

				/// <summary>
				/// Shares its name with the Flat entries of the abutment bearing-wall group and the
				/// pier cap group. Each of the three has its own Guid, so none of them compare
				/// equal.
				/// </summary>
				public static readonly BElementCategory<Type> Flat
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Deck_Flat,
												 "CE7C2BA4-84AA-4af1-BD9C-C2AD932103BA",
												 Resources.Images.BElementCategory.Deck_Flat);

				/// <summary>
				/// Lists the entries in declaration order.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(ConstantHeight, VariableHeight, Flat);

				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Holds three girder groups, Type, SymmetryType and HeightType, together with the empty
		/// VoidType struct.
		/// </summary>
		public abstract class Girder
		{
			protected Girder()
			{ }

			/// <summary>
			/// Girder material, steel or concrete, each with an image.
			/// </summary>
			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Girder_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				public static readonly BElementCategory<Type> Steel
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Girder_Steel,
												 "D486CA1B-DA70-4C12-A001-3E42831BD681",
												 Resources.Images.BElementCategory.Girder_Steel);

				public static readonly BElementCategory<Type> Concrete
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Girder_Concrete,
												 "DBB542A2-3152-4F5A-A4A9-E46FE08C024B",
												 Resources.Images.BElementCategory.Girder_Concrete);

				/// <summary>
				/// Lists Steel then Concrete.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Steel, Concrete);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}

			/// <summary>
			/// Two symmetry choices whose id literals reappear in SpannedElement.SymmetryType.
			/// </summary>
			[Serializable]
			public struct SymmetryType : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Girder_SymmetryType; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return SymmetryType.ValuesStatic; }
				}

				/// <summary>
				/// A HashSet or dictionary given both this entry and
				/// SpannedElement.SymmetryType.Symmetric keeps only one of them, since their Equals
				/// results and hash codes match.
				/// </summary>
				public static readonly BElementCategory<SymmetryType> Symmetric
					= new BElementCategory<SymmetryType>(Resources.Strings.BElementCategory.Girder_Symmetric,
														 "6E2B4F86-5BCA-457E-A64B-60E9212E0B8D",
														 Resources.Images.BElementCategory.Girder_Symmetric);


				/// <summary>
				/// Its Id is the same lower-case string that
				/// SpannedElement.SymmetryType.NonSymmetric writes. A stored id list therefore
				/// cannot tell the two apart.
				/// </summary>
				public static readonly BElementCategory<SymmetryType> NonSymmetric
					= new BElementCategory<SymmetryType>(Resources.Strings.BElementCategory.Girder_NonSymmetric,
														 "6F8E40DF-2A05-4419-B62C-F1AEA54179CE",
														 Resources.Images.BElementCategory.Girder_NonSymmetric);

				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Symmetric, NonSymmetric);


				/// <summary>
				/// Girder.SymmetryType and SpannedElement.SymmetryType values are unequal here
				/// because this test compares struct types. Their entries, by contrast, are equal
				/// through BElementCategory.Equals.
				/// </summary>
				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}

			[Serializable]
			// Named only by stale using aliases of the bridge types; nothing is taken from it.
			public struct VoidType { }

			/// <summary>
			/// Eight girder height profiles, one constant and seven variable, each with an image.
			/// </summary>
			public struct HeightType : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Girder_HeightType; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return HeightType.ValuesStatic; }
				}

				/// <summary>
				/// Shares a name with Deck.Type.ConstantHeight and Roadway.Type.ConstantHeight, yet
				/// each of the three has its own Guid.
				/// </summary>
				public static readonly BElementCategory<HeightType> ConstantHeight
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_ConstantHeight,
													   "416006CC-236F-464B-9ADB-82458E44771C",
													   Resources.Images.BElementCategory.Girder_HeightType_ConstantHeight);

				/// <summary>
				/// Declared second but placed sixth in ValuesStatic, after the four linear
				/// variants.
				/// </summary>
				public static readonly BElementCategory<HeightType> VariableHeight_TwoArcs
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_VariableHeight_TwoArcs,
													   "DA35B304-2A14-4EB9-BDD4-98BFDA7E35DD",
													   Resources.Images.BElementCategory.Girder_HeightType_VariableHeight_TwoArcs);

				public static readonly BElementCategory<HeightType> VariableHeight_TwoLines
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_VariableHeight_TwoLines,
													   "682E339D-BB63-4726-B349-AF057A40A818",
													   Resources.Images.BElementCategory.Girder_HeightType_VariableHeight_TwoLines);

				/// <summary>
				/// Declared fourth but listed second in Values, directly after ConstantHeight.
				/// </summary>
				public static readonly BElementCategory<HeightType> VariableHeight_OneLinearSegment
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_VariableHeight_OneLinearSegment,
													   "ADBCFBE6-B41E-4F6D-AE88-DFA4E698DDC5",
													   Resources.Images.BElementCategory.Girder_HeightType_VariableHeight_OneLinearSegment);

				public static readonly BElementCategory<HeightType> VariableHeight_ThreeLinearSegments
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_VariableHeight_ThreeLinearSegments,
													   "166F87EE-7F65-4C32-8B90-AFD9E83C42B2",
													   Resources.Images.BElementCategory.Girder_HeightType_VariableHeight_ThreeLinearSegments);

				public static readonly BElementCategory<HeightType> VariableHeight_FiveLinearSegments
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_VariableHeight_FiveLinearSegments,
													   "F75D9BEE-A1D3-44BE-ACBD-A428A2C5CD69",
													   Resources.Images.BElementCategory.Girder_HeightType_VariableHeight_FiveLinearSegments);

				public static readonly BElementCategory<HeightType> VariableHeight_TwoArcBeam
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_VariableHeight_TwoArcBeam,
													   "56EF8536-BF2D-4FC3-8493-9A464A5D72C6",
													   Resources.Images.BElementCategory.Girder_HeightType_VariableHeight_TwoArcBeam);

				public static readonly BElementCategory<HeightType> VariableHeight_OneCurveBeam
					= new BElementCategory<HeightType>(Resources.Strings.BElementCategory.Girder_HeightType_VariableHeight_OneCurveBeam,
													   "EBB0BD4C-ED3C-46C5-BBDB-9B92A4644B98",
													   Resources.Images.BElementCategory.Girder_HeightType_VariableHeight_OneCurveBeam);

				/// <summary>
				/// The listed order differs from the declaration order. Values presents the linear
				/// variants before the arc and curve variants.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(ConstantHeight,
											   VariableHeight_OneLinearSegment,
											   VariableHeight_TwoLines,
											   VariableHeight_ThreeLinearSegments,
											   VariableHeight_FiveLinearSegments,
											   VariableHeight_TwoArcs,
											   VariableHeight_TwoArcBeam,
											   VariableHeight_OneCurveBeam);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Container for the haunch type group.
		/// </summary>
		public abstract class Haunch
		{
			protected Haunch()
			{ }

			/// <summary>
			/// Three haunch shapes, each with an image.
			/// </summary>
			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Haunch_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				/// <summary>
				/// Its Guid differs from that of SpannedElement.Type.Straight, so the two Straight
				/// entries are not equal.
				/// </summary>
				public static readonly BElementCategory<Type> Straight
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Haunch_Straight,
												 "8E721A02-D775-4BA5-A17E-6771A8C3BEBE",
												 Resources.Images.BElementCategory.Haunch_Straight);

				public static readonly BElementCategory<Type> AngleOnly
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Haunch_AngleOnly,
												 "99974F77-7787-44B8-A29B-1204011FDAE8",
												 Resources.Images.BElementCategory.Haunch_Angle);

				public static readonly BElementCategory<Type> AngleAndStraight
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Haunch_AngleAndStraight,
												 "50D1B57E-6CE0-402A-B879-8DE5C778F52B",
												 Resources.Images.BElementCategory.Haunch_AngleAndStraight);


				/// <summary>
				/// Lists the entries in declaration order.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Straight, AngleOnly, AngleAndStraight);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Container for the pier cap cross-section slope group.
		/// </summary>
		public abstract class Pier
		{
			protected Pier()
			{ }

			/// <summary>
			/// Two pier cap slope choices without images. Their ids differ from those of the
			/// abutment bearing-wall Flat and Sloped entries.
			/// </summary>
			[Serializable]
			public struct CapCrossSectionSlope : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Abutment_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return CapCrossSectionSlope.ValuesStatic; }
				}

				public static readonly BElementCategory<CapCrossSectionSlope> Flat
					= new BElementCategory<CapCrossSectionSlope>(Resources.Strings.BElementCategory.PierCapCrossSectionSlope_Flat,
																 "dd9f0577-161d-4999-af56-fc4fb32b97a7",
																 null);


				public static readonly BElementCategory<CapCrossSectionSlope> Sloped
					= new BElementCategory<CapCrossSectionSlope>(Resources.Strings.BElementCategory.PierCapCrossSectionSlope_Sloped,
																 "d9cfcb30-7e23-417f-adab-2f3371c479ba",
																 null);

				/// <summary>
				/// Lists Flat then Sloped.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Flat, Sloped);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Container for the roadway type group.
		/// </summary>
		public abstract class Roadway
		{
			protected Roadway()
			{ }

			/// <summary>
			/// Two roadway height choices, each with an image.
			/// </summary>
			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Roadway_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				public static readonly BElementCategory<Type> ConstantHeight
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Roadway_ConstHeight,
												 "413c3e47-c16e-4f79-85a8-ee02385c3d1e",
												 Resources.Images.BElementCategory.Roadway_ConstHeight);

				/// <summary>
				/// Its Guid differs from that of Deck.Type.VariableHeight, so the matching names do
				/// not make them equal.
				/// </summary>
				public static readonly BElementCategory<Type> VariableHeight
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Roadway_VariableHeight,
												 "11c237bf-aa2a-4fcc-80ab-dd10387cf309",
												 Resources.Images.BElementCategory.Roadway_VariableHeight);

				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(ConstantHeight, VariableHeight);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Groups slope categories: a private base group Type, the Sub and Super groups built on
		/// its entries, and the empty Top struct.
		/// </summary>
		public abstract class Slope
		{
			protected Slope()
			{ }

			/// <summary>
			/// Declared without an access modifier, so it is private to Slope. Only code inside
			/// Slope, such as the Sub and Super initialisers, can name it or its entries.
			/// </summary>
			[Serializable]
			struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Slope_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				/// <summary>
				/// Serves as the source that Sub.OneSlope and Super.OneSlope are built from.
				/// </summary>
				public static readonly BElementCategory<Type> OneSlope
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Slope_Type_OneSlope,
												 "dcee14aa-9d85-42d4-8b16-eaa1bd51df2a",
												 Resources.Images.BElementCategory.Slope_Type_OneSlope);


				public static readonly BElementCategory<Type> TwoSlopes
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.Slope_Type_TwoSlopes,
												 "1014ae54-8a2a-468f-a6ee-eec266402c5b",
												 Resources.Images.BElementCategory.Slope_Type_TwoSlopes);

				/// <summary>
				/// Lists OneSlope then TwoSlopes.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(OneSlope, TwoSlopes);

				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}

			/// <summary>
			/// A slope group that puts NoSlope in front of the two entries derived from Type.
			/// </summary>
			[Serializable]
			public struct Sub : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Slope_Sub; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Sub.ValuesStatic; }
				}

				/// <summary>
				/// The only entry in Sub made from its own id literal. It takes its image from the
				/// slope resources.
				/// </summary>
				public static readonly BElementCategory<Sub> NoSlope
					= new BElementCategory<Sub>(Resources.Strings.BElementCategory.Slope_Type_NoSlope,
												"889a965b-9c74-4468-96ad-4aaad559fd42",
												Resources.Images.BElementCategory.Slope_Type_NoSlope);


				/// <summary>
				/// Built from the Slope.Type category, not from an id literal. What it shares with
				/// Type.OneSlope is decided by that constructor.
				/// </summary>
				public static readonly BElementCategory<Sub> OneSlope
					= new BElementCategory<Sub>(Type.OneSlope);


				/// <summary>
				/// Reading Type.TwoSlopes runs Slope.Type's static initialisers first if they have
				/// not run yet. The source entry therefore exists when this one is built.
				/// </summary>
				public static readonly BElementCategory<Sub> TwoSlopes
					= new BElementCategory<Sub>(Type.TwoSlopes);

				/// <summary>
				/// NoSlope exists only in Sub. Super offers just the one-slope and two-slope
				/// choices.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(NoSlope,OneSlope, TwoSlopes);

				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}


			[Serializable]
			// Named only by stale using aliases of the bridge types; nothing is taken from it.
			public struct Top { }

			/// <summary>
			/// A slope group holding only the two entries derived from Type.
			/// </summary>
			public struct Super : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Slope_Super; }
				}


				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Super.ValuesStatic; }
				}


				/// <summary>
				/// Built from Slope.Type like the Sub entries.
				/// </summary>
				public static readonly BElementCategory<Super> OneSlope
					= new BElementCategory<Super>(Type.OneSlope);


				/// <summary>
				/// Built from Type.TwoSlopes, as Sub.TwoSlopes is. The ValuesStatic list below
				/// names it, so it must stay above that list.
				/// </summary>
				public static readonly BElementCategory<Super> TwoSlopes
					= new BElementCategory<Super>(Type.TwoSlopes);

				/// <summary>
				/// Lists OneSlope then TwoSlopes: two entries, against the three of Sub.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(OneSlope, TwoSlopes);

				/// <summary>
				/// A Super value never equals a Sub value here, since the struct types differ, even
				/// though their entries come from the same Type source.
				/// </summary>
				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Holds the spanned element shape group and a symmetry group whose ids repeat those of
		/// Girder.SymmetryType.
		/// </summary>
		public abstract class SpannedElement
		{
			protected SpannedElement()
			{ }

			/// <summary>
			/// Three shapes for a spanned element, none with an image.
			/// </summary>
			[Serializable]
			public struct Type : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Girder_Type; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return Type.ValuesStatic; }
				}

				public static readonly BElementCategory<Type> Straight
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.SpannedElement_Straight,
												 "3723591C-8CB9-11DE-B212-A55756D89593",
												 null);

				public static readonly BElementCategory<Type> Curved2D
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.SpannedElement_Curved2D,
												 "402C8D12-8CB9-11DE-8F41-E45756D89593",
												 null);

				public static readonly BElementCategory<Type> Curved3D
					= new BElementCategory<Type>(Resources.Strings.BElementCategory.SpannedElement_Curved3D,
												 "454AAF4A-8CB9-11DE-87F9-3F5856D89593",
												 null);

				/// <summary>
				/// Lists Straight, Curved2D and Curved3D, the declaration order.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Straight, Curved2D, Curved3D);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}

			/// <summary>
			/// Mirrors Girder.SymmetryType entry for entry, with the same texts, images and id
			/// literals.
			/// </summary>
			[Serializable]
			public struct SymmetryType : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.Girder_SymmetryType; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return SymmetryType.ValuesStatic; }
				}

				/// <summary>
				/// Same id literals as Girder.SymmetryType. Through Guid-based Equals, these values
				/// equal the girder ones.
				/// </summary>
				public static readonly BElementCategory<SymmetryType> Symmetric
					= new BElementCategory<SymmetryType>(Resources.Strings.BElementCategory.Girder_Symmetric,
														 "6E2B4F86-5BCA-457E-A64B-60E9212E0B8D",
														 Resources.Images.BElementCategory.Girder_Symmetric);


				/// <summary>
				/// Same id literal as Girder.SymmetryType.NonSymmetric. When GetElementCategories
				/// hands such an id to the bridge, the bridge alone decides which of the two
				/// objects comes back.
				/// </summary>
				public static readonly BElementCategory<SymmetryType> NonSymmetric
					= new BElementCategory<SymmetryType>(Resources.Strings.BElementCategory.Girder_NonSymmetric,
														 "6F8E40DF-2A05-4419-B62C-F1AEA54179CE",
														 Resources.Images.BElementCategory.Girder_NonSymmetric);

				/// <summary>
				/// Lists Symmetric then NonSymmetric, the same order as the girder group.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(Symmetric, NonSymmetric);


				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}

		/// <summary>
		/// Holds the spacing and positioning groups for a set of girders.
		/// </summary>
		public abstract class GirderSet
		{
			protected GirderSet()
			{ }

			/// <summary>
			/// Three ways the girder spacing is given, each with an image.
			/// </summary>
			[Serializable]
			public struct GirdersSpacing : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.GirderSet_GirdersSpacing; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return GirdersSpacing.ValuesStatic; }
				}

				public static readonly BElementCategory<GirdersSpacing> GivenAtSpans
					= new BElementCategory<GirdersSpacing>(Resources.Strings.BElementCategory.GirdersSpacing_GivenAtSpans,
														   "3910B758-FEC3-4FD5-901A-DDDE882B701E",
														   Resources.Images.BElementCategory.GirdersSpacing_GivenAtSpans);


				public static readonly BElementCategory<GirdersSpacing> GivenAtSupports
					= new BElementCategory<GirdersSpacing>(Resources.Strings.BElementCategory.GirdersSpacing_GivenAtSupports,
														   "3CD5075B-DC25-40E7-AC6E-AA1CA52EB53B",
														   Resources.Images.BElementCategory.GirdersSpacing_GivenAtSupports);

				public static readonly BElementCategory<GirdersSpacing> CalculatedBySideOffsets
					= new BElementCategory<GirdersSpacing>(Resources.Strings.BElementCategory.GirdersSpacing_CalculatedBySideOffsets,
														   "18D2F1A2-D12C-4AAB-8597-34CC4806A0B4",
														   Resources.Images.BElementCategory.GirdersSpacing_CalculatedBySideOffsets);

				/// <summary>
				/// The order of Values is the declaration order.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(GivenAtSpans, GivenAtSupports, CalculatedBySideOffsets);

				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}

			/// <summary>
			/// Two choices for the side offsets of the girder set, each with an image.
			/// </summary>
			[Serializable]
			public struct GirdersPositioning : IBElementCategoryType
			{
				public string Text
				{
					get { return Resources.Strings.BElementCategory.GirderSet_GirdersPositioning; }
				}

				public ReadOnlyCollection<BElementCategory> Values
				{
					get { return GirdersPositioning.ValuesStatic; }
				}

				/// <summary>
				/// Its Guid differs from those of the three spacing entries, so entries of the two
				/// GirderSet groups do not compare equal.
				/// </summary>
				public static readonly BElementCategory<GirdersPositioning> SideOffsetsEqual
					= new BElementCategory<GirdersPositioning>(Resources.Strings.BElementCategory.GirdersPositioning_SideOffsetsEqual,
															   "E4F67D5E-25DC-4FFC-B504-BC70EE06CCEA",
															   Resources.Images.BElementCategory.GirdersPositioning_SideOffsetsEqual);


				public static readonly BElementCategory<GirdersPositioning> SideOffsetsManual
					= new BElementCategory<GirdersPositioning>(Resources.Strings.BElementCategory.GirdersPositioning_SideOffsetsManual,
															   "4B8E6286-83A8-4CB8-A7D1-82163DEE0AA0",
															   Resources.Images.BElementCategory.GirdersPositioning_SideOffsetsManual);

				/// <summary>
				/// Lists SideOffsetsEqual then SideOffsetsManual.
				/// </summary>
				public static readonly ReadOnlyCollection<BElementCategory> ValuesStatic
					= CreateReadOnlyCollection(SideOffsetsEqual, SideOffsetsManual);

				/// <summary>
				/// Any two GirdersPositioning values are equal, and none equals a GirdersSpacing
				/// value, because only the struct type is compared.
				/// </summary>
				public override bool Equals(object obj)
				{
					if (obj == null) return false;
					return this.GetType().Equals(obj.GetType());
				}

				public override int GetHashCode()
				{
					return 0;
				}

				public override string ToString()
				{
					return this.Text;
				}
			}
		}
	}
}
