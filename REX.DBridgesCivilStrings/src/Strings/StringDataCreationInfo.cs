/*
 * Holds the creation settings for one extracted StringData: object ids for site, style, layer,
 * labels, surface and profile styles, plus the alignment name. Only AlignmentName and
 * ShouldBeCreated raise PropertyChanged, so a bound view sees edits to those two and to no other
 * property.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;

namespace  REX.DBridgesCivilStrings.Strings {
	public class StringDataCreationInfo:INotifyPropertyChanged {
		/// <summary>
		/// Names sent in PropertyChanged, so handlers can tell which property changed.
		/// </summary>
		public static String PropertyName_AlignmentName = "AlignmentName";
		public static String PropertyName_ShouldBeCreated = "ShouldBeCreated";
		public static String PropertyName_UpdateIfExists = "UpdateIfExists";
		public static String PropertyName_StringFullName = "StringFullName";

		#region Tagged Data
		public String StringFullName { get; private set; }
		public REX.Bridges.Common.Bridge.StringExtraction.StringData StringData { get; private set; }
		public ObjectId SiteId { get; set; }
		public ObjectId StyleId { get; set; }
		public ObjectId LayerId { get; set; }


		String _alignmentName;
		public event PropertyChangedEventHandler PropertyChanged;
		public String AlignmentName {
			get { return _alignmentName; }
			set {
				_alignmentName = value;
				OnPropertyChanged( PropertyName_AlignmentName );
			}
		}

		public ObjectId LabelSetId { get; set; }
		public Boolean CreateProfileAndProfileView { get; set; }
		public ObjectId SurfaceId { get; set; }
		public ObjectId ProfileStyleId { get; set; }
		public ObjectId ProfileLabelSetId { get; set; }

		/// <summary>
		/// Reads and writes straight through to StringData, so the flag is shared with anything
		/// else that holds the same StringData.
		/// </summary>
		public bool ShouldBeCreated {
			get { return StringData.ShouldBeCreated; }
			set {
				StringData.ShouldBeCreated = value;
				OnPropertyChanged( PropertyName_ShouldBeCreated );
			}
		}

		public bool CanUpdate { get; set; }
		#endregion

		#region Constructor
		public StringDataCreationInfo( REX.Bridges.Common.Bridge.StringExtraction.StringData sd ) {

			StringData = sd;
			// Example: FullName "A,B" on bridge "Deck" gives "A B:Deck", since commas become
			// spaces and the colon is kept.
			AlignmentName = Escape( sd.FullName + ":" + sd.Element.Bridge.Name );
			StringFullName = sd.FullName;
			CreateProfileAndProfileView = true;
		}

		private void OnPropertyChanged( string propName ) {
			// Checks for subscribers first, because invoking an event with no handlers throws.
			if( PropertyChanged != null ) {
				PropertyChanged.Invoke( this, new PropertyChangedEventArgs( propName ) );
			}
		}

		private string Escape( string str ) {
			return str.Replace( ",", " " );
		}
		#endregion
	}
}
