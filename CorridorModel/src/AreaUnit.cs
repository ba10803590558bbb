using System.Xml.Serialization;

namespace CorridorModel
{
 /// <summary>
 /// Structure representing collector pipe area unit.
 /// </summary>
 public enum AreaUnit
 {
  /// <summary>
  /// square_meter is area unit.
  /// </summary>
  squareMeter,
  
  ///<summary>
  /// square_foot is area unit.
  /// </summary>
  squareFoot,
  
  /// <summary>
  /// square_yard is area unit.
  /// </summary>
  squareYard,
  
  /// <summary>
  /// acre is area unit.
  /// </summary>
  acre,
  
  /// <summary>
  /// hectare is area unit.
  /// </summary>
  hectare,
  
  /// <summary>
  /// square_kilometer is area unit.
  /// </summary>
  squareKilometer,
  
  /// <summary>
  /// square_mile is area unit.
  /// </summary>
  squareMile
 } //end of AreaUnit
 
 /// <summary>
 /// Enum to catigorize solid structures.
 /// </summary>
 public enum CategoryType
 {
  /// <summary>
  /// Default value, structure is an abutment.
  /// </summary>
  Abutment,
  
  /// <summary>
  /// Alternate value, structure is a pier.
  /// </summary>
  Pier,
  
  /// <summary>
  /// Alternate value, structure is a beam.
  /// </summary>
  Beam,
  
  /// <summary>
  /// Alternate value, structure is a haunch.
  /// </summary>
  Haunch,
  
  /// <summary>
  /// Alternate value, structure is a deck.
  /// </summary>
  Deck
 }
 
 ///<summary>
 /// Type of action when current cross section is outside a region.
 /// </summary>
 [XmlType(TypeName = "DefinitionMode")]
 public enum DefinitionMode
 {
  /// <summary>
  /// All cross-section and 3D model points will be part of the region.
  /// </summary>
  AllCrossSectionsInRegion = 0,
  
  /// <summary>
  /// Only contained cross-section and 3D model points (or the closest ones) will be part of the region.
  /// </summary>
  OnlyContainedOrClosestCrossSections
 }
 
 /// <summary>
 /// Defines the units for diameter.
 /// </summary>
 public enum DiameterUnit
 {
  ///<summary>
  /// meter is diameter unit.
  /// </summary>
  meter,
  
  /// <summary>
  /// milimeter is diameter unit.
  /// </summary>
  milimeter,
  
  /// <summary>
  /// centimeter is diameter unit.
  /// </summary>
  centimeter,
  
  /// <summary>
  /// decimeter is diameter unit.
  /// </summary>
  decimeter,
  
  /// <summary>
  /// kilometer is diameter unit.
  /// </summary>
  kilometer,
  
  /// <summary>
  /// inch is diameter unit.
  /// </summary>
  inch,
  
  /// <summary>
  /// foot is diameter unit.
  /// </summary>
  foot,
  
  ///<summary>
  /// yard is diameter unit.
  /// </summary>
  yard,
  
  /// <summary>
  /// mile is diameter unit.
  /// </summary>
  mile,
  
  /// <summary>
  /// US survey foot is diameter unit.
  /// </summary>
  USSurveyFoot,
 } //end of DiameterUnit
 
 /// <summary>
 /// Defines the directional angle units types.
 /// </summary>
 public enum DirectionUnit
 {
  /// <summary>
  /// decimal_degrees is directional angle unit.
  /// </summary>
  decimal_degrees,
  
  /// <summary>
  /// gradians is directional angle unit.
  /// </summary>
  grads,
  
  /// <summary>
  /// radians is directional angle unit.
  /// </summary>
  radians,
 } //end of DirectionUnit
 
 /// <summary>
 /// Level of inclusion in a generation range.
 /// </summary>
 public interface IGenerationRange
 {
  /// <summary>
  /// <see langword="double"/> representing the generation starting station.
  /// </summary>
  double GenerationStartStation
  { get; set; }
  
  /// <summary>
  /// <see langword="double"/> representing the generation ending station.
  /// </summary>
  double GenerationEndStation
  { get; set; }
  
  ///<summary>A <see langword="double"/>representing the starting station.</summary>
  double StartStation
  { get; set; }
  
  ///<summary>A <see langword="double"/>representing the ending station.</summary>
  double EndStation
  { get; set; }
  
  ///<summary>
  /// Calculates the intersection of the current scope against another scope.
  ///</summary>
  ///<param name="parent">
  /// <see cref="IGenerationRange"/> representing the parent scope to intersect against.
  ///</param>
  ///<returns>A <see href="http://msdn.microsoft.com/en-us/library/dd412977.aspx">
  /// <see langword="tuple"/>
  ///</see> bearing the excluded ranges separated before and after the intersection zone.
  ///</returns>
  ///<remarks>
  /// This is useful when intersecting a 'Shape' generation range
  /// against a parent (like a 'Link'). If the generation start
  /// and end stations were defined reflect the range of 
  /// cross-sections to be used, then those cross-sections in
  /// the parent scope interval defined in the frist and second items
  /// of returning tuple won't be affected.
  ///</remarks>
  System.Tuple<double, double> GetGenerationScopeIntersection(IGenerationRange parent);
 }
 
 ///<summary>
 /// A structure that allow to manipulate an instance of a model.
 ///</summary>
 public interface IInstance
 {
  ///<summary>A <see cref="int"/> containing the id.</summary>
  int Instance
  { get; set; }
 }
 
 /// <summary>
 /// Type of line.
 /// </summary>
 public enum LineType
 {
  /// <summary>
  /// Surface centerline.
  /// </summary>
  Main,
  
  /// <summary>
  /// Surface offset.
  /// </summary>
  Offset
 }
 
 /// <summary>
 /// Defines the linear units types.
 /// </summary>
 public enum LinearUnit
 {
  ///<summary>
  /// meter is length unit.
  /// </summary>
  meter,
  
  /// <summary>
  /// milimeter is length unit.
  /// </summary>
  milimeter,
  
  /// <summary>
  /// centimeter is length unit.
  /// </summary>
  centimeter,
  
  /// <summary>
  /// decimeter is length unit.
  /// </summary>
  decimeter,
  
  /// <summary>
  /// kilometer is length unit.
  /// </summary>
  kilometer,
  
  /// <summary>
  /// inch is length unit.
  /// </summary>
  inch,
  
  /// <summary>
  /// foot is length unit.
  /// </summary>
  foot,
  
  /// <summary>
  /// yard is length unit.
  /// </summary>
  yard,
  
  ///<summary>
  /// mile is length unit.
  /// </summary>
  mile,
  
  /// <summary>
  /// US survey foot is length unit.
  /// </summary>
  USSurveyFoot,
 } //end of LinearUnit
}
