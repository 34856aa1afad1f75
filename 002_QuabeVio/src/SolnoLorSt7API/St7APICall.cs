using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace QuabeVio.SolnoLorSt7API
{
    /// <summary>
	/// Contains the static calls to the Straus7 API
	/// </summary>
    public class St7APICall
    {
        /// <summary>
        ///  Address of St7API.dll
        /// </summary>
        public const string addressOfStraus7API = @"C:\Programmi\Straus7\Bin\St7API.DLL";

        #region St7Api DLLImport

        /// <summary>
		/// Initializes the Straus7 finite element solver and starts the solver threads.
		/// </summary>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7Init();

		/// <summary>
		/// Opens a model file.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="FileName">The full path name of the model to be opened.</param>
		/// <param name="ScratchPath">The path for a scratch directory where solver files can be written for the current thread.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7OpenFile(int uID, string FileName, string ScratchPath);

		/// <summary>
		/// Closes a model file and all current packed integer and double array buffers cached by the API. The scratch directory is not deleted.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7CloseFile(int uID);

		/// <summary>
		/// Creates a new model file, destroying a current model file if required.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="FileName">The full path name of the model to be created.</param>
		/// <param name="ScratchPath">The path for a scratch directory where solver files can be written for the current thread.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7NewFile(int uID, string FileName, string ScratchPath);

		/// <summary>
		/// Saves the model to the file defined by St7OpenFile or St7NewFile. The file can be saved to a different name using the <B><A href="St7OpenFile.htm">St7OpenFile</A></B> function, which can be used to make backup copies of the model in its current state.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7SaveFile(int uID);

		/// <summary>
		/// Opens the results for a model from a solver job.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="FileName">The job name of the model for the results file to be accessed.</param>
		/// <param name="SpectralName">Adopted for spectral analysis only (set to NULL if not specified).</param>
		/// <param name="Combinations">Adopted for linear analysis results only; opens the results file in "Combinations" mode allowing linear combinations of results cases.</param>
		/// <param name="NumPrimary">Returns the primary/total number of results cases.</param>
		/// <param name="NumSecondary">Returns the secondary/base number of results cases.</param>
		/// <returns></returns>
		[DllImport(addressOfStraus7API)] public static extern int St7OpenResultFile(int uID, string FileName, string SpectralName, Byte Combinations, ref int NumPrimary, ref int NumSecondary);
		
		/// <summary>
		/// Closes the results for a model from a solver job.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7CloseResultFile(int uID);

		/// <summary>
		/// Returns the units currently used for the model.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Units">Returns the units currently used for the model.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetUnits(int uID, ref int Units);

		/// <summary>
		/// Returns the total number of available entities in the current q7 model.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The entity to query, defined by one of ST7EGetNode, ST7EGetBeam, ST7EGetPlate or ST7EGetBrick.</param>
		/// <param name="Total">Returns the count of entities in the model (with null-setting entities excluded).</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetTotal(int uID, int Entity, ref int Total);

		/// <summary>
		/// Retrieves a title from the Model Info tab of the St7 Model Editor.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="TitleType">One of ST7TTUHeading(1), ST7TTUSubHeading1(2), ST7TTUSubHeading2(3) and ST7TTUSubHeading3(4).</param>
		/// <param name="TitleString">Returns the title retrieved.</param>
		/// <param name="MaxLen">The maximum length of the title in TitleString, which should be at least ST7TTULen.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetTitle(int uID, int TitleType, StringBuilder TitleString, int MaxLen);

		/// <summary>
		/// Returns the currently defined local coordinate system parameters defined by UCSId. Straus7 allows the user to define cylindrical and spherical local coordinate systems as described useful for radial symmetry problems.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="UCSId">The ID of the UCS.</param>
		/// <param name="UCSType">Returns the current type of UCS.</param>
		/// <param name="UCSDoubles">Returns the parameters of the UCS.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetUCS(int uID, int UCSId, ref int UCSType, ref double UCSDoubles);

		/// <summary>
		/// Returns the name of an existing UCS.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="UCSId">The UCSId that uniquely identifies the UCS.</param>
		/// <param name="UCSName">Returns the name of the UCS.</param>
		/// <param name="MaxLen">The maximum length of the UCS name, which should be at least ST7NameLen+1.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetUCSName(int uID, int UCSId, StringBuilder UCSName, int MaxLen);

		/// <summary>
		/// Returns the UCSId of an existing UCS, given the Index ranging from 2 to the value returned by St7GetNumUCS.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Index">The index of the UCS, ranging from 2 to the value returned by St7GetNumUCS.</param>
		/// <param name="UCSId">Returns the UCS Id of the UCS .</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetUCSID(int uID, int Index, ref int UCSId);

		/// <summary>
		/// Returns the number of user-defined local coordinate systems in the model.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NumUCS">Returns the number of user-defined local coordinate systems in the model.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNumUCS(int uID, ref int NumUCS);

		/// <summary>
		/// Retrieves the total number of load cases in the model.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NumCases">Returns the total number of load cases in the model.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNumLoadCase(int uID, ref int NumCases);

		/// <summary>
		/// Retrieves the total number of freedom cases in the model.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NumCases">Returns the total number of freedom cases in the model.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNumFreedomCase(int uID, ref int NumCases);

		/// <summary>
		/// Retrieves the name of a Load Case given an index ranging from 1 to the value returned by the St7GetNumLoadCase function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by <A href="St7GetNumLoadCase.htm">St7GetNumLoadCase</A>.</param>
		/// <param name="CaseName">Returns the name of the Load Case.</param>
		/// <param name="MaxLen">The maximum length of the Load Case, which should be at least ST7NameLen+1.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetLoadCaseName(int uID, int CaseNum, StringBuilder CaseName, int MaxLen);

		/// <summary>
		/// Retrieves the name of a Freedom Case given an index ranging from 1 to the value returned by the St7GetNumFreedomCase function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Freedom Case of interest in the range of 1 to the value returned by <A href="St7GetNumFreedomCase.htm">St7GetNumFreedomCase</A>.</param>
		/// <param name="CaseName">Returns the name of the Freedom Case.</param>
		/// <param name="MaxLen">The maximum length of the Freedom Case, which should be at least ST7NameLen+1.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetFreedomCaseName(int uID, int CaseNum, StringBuilder CaseName, int MaxLen);

		/// <summary>
		/// Returns the default parameters set to a given load case. The number of load cases may be retrieved using the <A href="St7GetNumLoadCase.htm">St7GetNumLoadCase</A> function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by <A href="St7GetNumLoadCase.htm">St7GetNumLoadCase</A>.</param>
		/// <param name="Defaults">Returns the default parameters of the Load Case.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetLoadCaseDefaults(int uID, int CaseNum, ref double Defaults);

		/// <summary>
		/// Returns the default options set to a given freedom case. The number of freedom cases may be retrieved using the <A href="St7GetNumFreedomCase.htm">St7GetNumFreedomCase</A> function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Freedom Case of interest from the range of 1 to the value returned by <A href="St7GetNumFreedomCase.htm">St7GetNumFreedomCase</A>.</param>
		/// <param name="Defaults">Returns the default transformation options for the freedom case.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetFreedomCaseDefaults(int uID, int CaseNum, ref int Defaults);

		/// <summary>
		/// Retrieves the total number of linear combinations cases in the model.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NumCases">Returns the total number of combinations cases.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNumLSACombinations(int uID, ref int NumCases);

		/// <summary>
		/// Retrieves the name of a linear combinations case given an index ranging from 1 to the value returned by the St7GetNumLSACombinations function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Combinations Case of interest from the range of 1 to the value returned by St7GetNumLSACombinations.</param>
		/// <param name="CaseName">Returns the name of the Combinations Case.</param>
		/// <param name="MaxLen">The maximum length of the Load Case, which should be at least ST7NameLen+1.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetLSACombinationName(int uID, int CaseNum, StringBuilder CaseName, int MaxLen);

		/// <summary>
		/// Returns the position of a node.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NodeNum">The node number queried.</param>
		/// <param name="XYZ">Returns the x, y, z co-ordinates of the node.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNodeXYZ(int uID, int NodeNum, ref double XYZ);

		/// <summary>
		/// Retrieves the Connectivity of an element. This function can be used to rebuild connectivity databases and their results internally when the element data is queried. The number of nodes of each element other than Bar elements is dependent on the element type. The number of nodes of Bar elements are dependent on both the bar type and geometry. The number of element nodes may be queried using the <A href="St7GetElementNumNodes.htm">St7GetElementNumNodes</A> function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">Entity is EGetBeam, EGetPlate or EGetBrick.</param>
		/// <param name="EltNum">The element number for which the connectivity is queried.</param>
		/// <param name="Connection">Returns the Connectivity.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetElementConnection(int uID, int Entity, int EltNum, ref int Connection);

		/// <summary>
		/// Retrieves miscellaneous element data. The data consists of floating-point numbers that are required for beam and plate elements. Entities ST7EGetBeam to ST7EGetGeneralPlate (see Element Descriptors) are currently supported.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The entity query, limited to ST7EGetBeam, ..., ST7EGetBrick.</param>
		/// <param name="EltNum">The element number to query.</param>
		/// <param name="EltData">Returns the element data.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetElementData(int uID, int Entity, int EltNum, ref double EltData);

		/// <summary>
		/// This function returns the property number set to an element.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type being queried.</param>
		/// <param name="EltNum">The element number of the element not defined by St7SetElementProperty.</param>
		/// <param name="PropNum">Returns the property number set to the element.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetElementProperty(int uID, int Entity, int EltNum, ref int PropNum);

		/// <summary>
		/// Retrieves the Type and associated integer data of a LINK.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="LinkNum">The Link Number of the Link to be retrieved.</param>
		/// <param name="LinkType">Returns the type of Link defined by St7SetLinkData.</param>
		/// <param name="LinkData">Returns the integer data of the Link defined by St7SetLinkData.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetLinkData(int uID, int LinkNum, ref int LinkType, ref int LinkData);

		/// <summary>
		/// Returns the LINK data set by St7SetLinkDoubles to a link number. Use St7GetNumLinkDoubles to find how many doubles St7SetLinkDoubles expects to be set.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="LinkNum">The Link Number of the Link to be retrieved.</param>
		/// <param name="LinkType">Returns the type of Link defined by St7SetLinkData.</param>
		/// <param name="Doubles">Returns the link double data defined by St7SetLinkDoubles.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetLinkDoubles(int uID, int LinkNum, ref int LinkType, ref double Doubles);

		/// <summary>
		/// This function returns the group number a node, beam, plate or brick belongs to.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type being queried.</param>
		/// <param name="EltNum">The element number queried. This may represent node, beam, plate or brick elements as defined by Entity.</param>
		/// <param name="GroupID">Returns the GroupID of the group to which the element belongs.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetElementGroup(int uID, int Entity, int EltNum, ref int GroupID);

		/// <summary>
		/// Returns the number of composite plies set for a given plate element number.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="EltNum">The element number of the plate queried.</param>
		/// <param name="NumPlies">Returns the number of composite plies defined in the plate.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetPlateNumPlies(int uID, int EltNum, ref int NumPlies);

		/// <summary>
		/// Returns the total number of properties defined and greatest property number.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NumProperties">Returns the total number of properties defined.</param>
		/// <param name="LastProperty">Returns the greatest property number defined.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetTotalProperties(int uID, ref int NumProperties, ref int LastProperty);

		/// <summary>
		/// Returns the name of a specified property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type of the property being queried.</param>
		/// <param name="PropNum">The property number to query.</param>
		/// <param name="PropName">Returns the name of the property.</param>
		/// <param name="MaxLen">The maximum length of the property, which should be at least ST7NameLen+1.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetPropertyName(int uID, int Entity, int PropNum, StringBuilder PropName, int MaxLen);

		/// <summary>
		/// Returns the properties of a beam property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the BEAM property to be retrieved.</param>
		/// <param name="BeamType">Returns the BeamType of the property.</param>
		/// <param name="SectionType">Returns the Section Type of the property, one of ST7CSTAllBeam, ST7CSTIBeam, ST7CST2I, ST7CST2Channel, ST7CST2LegacyAngle, ST7CST2Angle, ST7CSTAngleChannel, ST7CSTChannelAngle, ST7CST2ClosedChannel, ST7CSTChannelT, ST7CST2Z, ST7CST2T, ST7CSTTrapezoidal, ST7CSTBoxBeam, ST7CSTPipeSection, ST7CSTSolidRect, ST7CSTSolidCircle, ST7CSTAdjusted, ST7CSTIBeamCover, ST7CSTPlateSection or ST7CSTGeneral.</param>
		/// <param name="MirrorType">Returns the MirrorType of the property.</param>
		/// <param name="SectionData">Returns the SectionData of the property.</param>
		/// <param name="BeamMaterial">Returns the BeamMaterial of the property.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBeamProperty(int uID, int PropNum, ref int BeamType, ref int SectionType, ref int MirrorType, ref double SectionData, ref double BeamMaterial);

		/// <summary>
		/// Returns the properties of a PLATE property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the PLATE property to be retrieved.</param>
		/// <param name="SectionData">Returns the SectionData of the property.</param>
		/// <param name="PlateMaterial">Returns the PlateMaterial of the property.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetPlateProperty(int uID, int PropNum, ref double SectionData, ref double PlateMaterial);

		/// <summary>
		/// Returns the material data of a BRICK property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the BRICK property to be retrieved.</param>
		/// <param name="BrickMaterial">Returns the BrickMaterial of the property.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBrickProperty(int uID, int PropNum, ref double BrickMaterial);

		/// <summary>
		/// Returns the type of nonlinearity for beam elements.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the BEAM property to be retrieved.</param>
		/// <param name="NonlinType">Returns the nonlinearity type being queried.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBeamNonlinearType(int uID, int PropNum, ref int NonlinType);

		/// <summary>
		/// Returns the type of nonlinearity and how to handle limit data for plate elements.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the PLATE property to be retrieved.</param>
		/// <param name="NonlinType">Returns the nonlinearity type being queried.</param>
		/// <param name="YieldType">Returns how to handle the limit data, one of ST7NLYield, ST7NLStrain or ST7NLLimit.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetPlateNonlinearType(int uID, int PropNum, ref int NonlinType, ref int YieldType);

		/// <summary>
		/// Returns the type of nonlinearity and how to handle limit data for brick elements.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the BRICK property to be retrieved.</param>
		/// <param name="NonlinType">Returns the nonlinearity type being queried.</param>
		/// <param name="YieldType">Returns how to handle the limit data, one of ST7NLYield, ST7NLStrain or ST7NLLimit.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBrickNonlinearType(int uID, int PropNum, ref int NonlinType, ref int YieldType);

		/// <summary>
		/// Finds the number of load Loops and load plates for a BXS type property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The property number to be queried, which must be a BXS type property.</param>
		/// <param name="NumLoops">Returns the number of Loops defined in the property.</param>
		/// <param name="NumPlates">Returns the number of load plates defined for the property.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNumBXSLoopsAndPlates(int uID, int PropNum, ref int NumLoops, ref int NumPlates);

		/// <summary>
		/// Finds the number of points in a Loop of a BXS type property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The property number to be queried, which must be a BXS type property.</param>
		/// <param name="LoopNum">The Loop to interpret in the property.</param>
		/// <param name="NumPoints">Returns the number of Loop points defined in the Loop.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNumBXSLoopPoints(int uID, int PropNum, int LoopNum, ref int NumPoints);

		/// <summary>
		/// Returns the points of a BXS load loop.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The property number to be queried, which must be a BXS type property.</param>
		/// <param name="LoopNum">The Loop to return in the property.</param>
		/// <param name="MaxPoints">The maximum number of Loop points to return.</param>
		/// <param name="NumPoints">Returns the number of Loop points defined in the Loop.</param>
		/// <param name="Doubles">Returns the Loop points defined in the loop.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBXSLoop(int uID, int PropNum, int LoopNum, int MaxPoints, ref int NumPoints, ref double Doubles);

		/// <summary>
		/// Returns the attributes an ID defined in St7SetResultArrayID for a local_id of an element.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type being queried.</param>
		/// <param name="EltNum">The element number of the element for which the ID attributes are queried.</param>
		/// <param name="AttributeType">One of ST7FResultReference or ST7FResultDisplay defining what to get.</param>
		/// <param name="LocalID">The Local ID number (set from ST7BeginResultArray) of the attribute for which the ID attributes are queried.</param>
		/// <param name="CaseNum">The results case number (as defined by ST7BeginResultArray) of the attribute for which the ID is queried.</param>
		/// <param name="ID">The ID number queried.</param>
		/// <param name="AttributeDouble">Gets the percentage blend and multiplier.</param>
		/// <param name="AttributeLogicals">Gets the show in local axis, show in global axis and hide entity opacity.</param>
		/// <param name="TypeId">Gets the value set by ST7SetAttribute, or a type that encodes the attribute if the attribute was set via ST7SetAttributeColour, ST7SetAttributeTransform or ST7SetAttributeEntityOpacity.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetAttributeID(int uID, int Entity, int EltNum, int AttributeType, int LocalID, int CaseNum,
			int ID, ref double AttributeDouble, ref Byte AttributeLogicals, ref int TypeId);
		/// <summary>
		/// Reads a single attribute for one element, local ID and case without naming an attribute
		/// ID; unlike St7GetAttributeID there is no ID argument. AttributeDouble receives the first
		/// of the blend and multiplier values, so callers pass the first slot of a double array by
		/// reference and the library writes the following slots after it.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetAttribute(int uID, int Entity, int EltNum, int AttributeType, int LocalID, int CaseNum, 
			ref double AttributeDouble, ref Byte AttributeLogicals, ref int TypeId);
		/// <summary>
		/// Removes the attribute stored under ID for the given element, attribute type, local ID
		/// and case. All six keys must match those used when the attribute was set, otherwise a
		/// different attribute or none is addressed.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7DeleteAttributeID(int uID, int Entity, int EltNum, int AttributeType, int LocalID, int CaseNum, int ID);
		/// <summary>
		/// Looks up the name of a group from its GroupID. GName is a caller-supplied buffer and
		/// MaxLen gives its length, following the same buffer and length pattern as the other name
		/// getters.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetGroupIdName(int uID, int ID, StringBuilder GName, int MaxLen);
		/// <summary>
		/// NumGroups receives the group count; it is the upper bound for the Index passed to
		/// St7GetGroupByIndex.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNumGroups(int uID, ref int NumGroups);
		/// <summary>
		/// Returns both the name and the GroupID of the group at Index, so one call is enough when
		/// walking all groups in a loop bounded by St7GetNumGroups.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetGroupByIndex(int uID, int Index, StringBuilder GName, int MaxLen, ref int GroupID);
		/// <summary>
		/// Creates a group named GName under ParentID; ChildID receives the new group's ID, which
		/// is what St7SetElementGroup later expects.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7NewChildGroup(int uID, int ParentID, string GName, ref int ChildID);
		/// <summary>
		/// Group tree navigation: ParentID receives the parent of GroupID. Together with
		/// St7GetGroupChild and St7GetGroupSibling it allows a depth-first walk of the group
		/// hierarchy.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetGroupParent(int uID, int GroupID, ref int ParentID);
		/// <summary>
		/// ChildID receives the first child of GroupID; further children are reached with
		/// St7GetGroupSibling starting from this one.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetGroupChild(int uID, int GroupID, ref int ChildID);
		/// <summary>
		/// SiblingID receives the next group at the same level as GroupID, used to step across the
		/// children returned by St7GetGroupChild.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetGroupSibling(int uID, int GroupID, ref int SiblingID);
		/// <summary>
		/// Returns a spectral file name into the caller-supplied FileName buffer of length MaxLen;
		/// this is the value St7OpenResultFile accepts as SpectralName.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetUserSpectralName(int uID, StringBuilder FileName, int MaxLen);

		/// <summary>
		/// Gets the nodal result for a given node and case from Static, Spectral, Freedom, Buckling or Eigen solutions.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="ResultType">One of ST7RDispXg..ST7RDispThetaZg, ST7RReactXg..ST7RReactMZg, ST7RBuckLoadMultiplier, ST7REigenFrequency, ST7RFreedomValueg, ST7RFreedomForceg, ST7RCavityPressure, ST7RTemperature, ST7RHeatFluxXg..ST7RHeatFluxyg, ST7RDispXl..ST7RDispThetaZl, ST7RReactXl..ST7RReactMZ, ST7RFreedomValuel, ST7RFreedomForcel, ST7RHeatFluxXl..ST7RHeatFluxYl, ST7REigenShapeXg..ST7REigenShapeThetaZg, ST7REigenShapeXl..ST7REigenShapeThetaZl.</param>
		/// <param name="NodeNum">The node number to be queried.</param>
		/// <param name="ResultCase">The static, buckling, linear combinations, temporal, spectral or harmonic result case.</param>
		/// <param name="NodeRes">The nodal result set defined by ResultType.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNodeResult(int uID, int ResultType, int NodeNum, int ResultCase, ref double NodeRes);

		/// <summary>
		/// Gets the nodal result for a given node and case from Static, Spectral, Freedom, Buckling or Eigen solutions.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="ResultType">One of Rf, ST7RDispUf, ST7RCavityPressureUCS, ST7RTemperature, ST7RHeatFluxXf..ST7RHeatFluxYUCS ST7RFreedomValueg, ST7RFreedomForceg, ST7REigenShapeXg..ST7REigenShapeThetaZg, ST7REigenShapeXl..ST7REigenShapeThetaZl.</param>
		/// <param name="UCSId">The UCSID to retrieve results at.</param>
		/// <param name="NodeNum">The node number to retrieve results for.</param>
		/// <param name="ResultCase">The static, buckling, linear combinations, temporal, spectral or harmonic result case.</param>
		/// <param name="NodeRes">The nodal result set defined by ResultType.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)] public static extern int St7GetNodeResultUCS(int uID, int ResultType, int UCSId, int NodeNum, int ResultCase, ref double NodeRes);
		/// <summary>
		/// Reads a beam result at solver-chosen stations. MinStations asks for at least that many
		/// stations; NumStations and NumColumns receive the actual shape. BeamPos holds NumStations
		/// positions and BeamRes holds NumStations times NumColumns values, so both arrays must be
		/// sized for the largest case before the call, and the first element of each is passed by
		/// reference.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBeamResult(int uID, int ResultType, int BeamNum, int MinStations, int ResultCase, ref int NumStations, 
			ref int NumColumns, ref double BeamPos, ref double BeamRes);
		/// <summary>
		/// Variant of St7GetBeamResult where the caller supplies the stations: NumStations
		/// positions are read from BeamPos, and BeamRes is filled with NumStations rows of
		/// NumColumns values. Example: 5 positions and 6 columns need a BeamRes array of at least
		/// 30 doubles.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBeamResultPos(int uID, int ResultType, int BeamNum, int ResultCase, int NumStations, 
			ref double BeamPos, ref int NumColumns, ref double BeamRes);
		/// <summary>
		/// Returns the force result at one Position along the beam for a single result case,
		/// writing into the array that starts at BeamRes.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBeamForceResultPos(int uID, int BeamNum, int ResultCase, double Position, ref double BeamRes);
		/// <summary>
		/// Returns displacement at one Position along the beam in two frames at once: LocalDisp in
		/// beam axes and GlobalDisp in global axes, each written into its own caller array.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBeamDispResultPos(int uID, int BeamNum, int ResultCase, double Position, ref double LocalDisp,
			 ref double GlobalDisp);
		/// <summary>
		/// BeamReleased is a byte array of flags and ReleaseValue a double array of values, both
		/// written from the first element passed by reference; Byte is used because it matches the
		/// library's one-byte boolean.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBeamReleaseResult(int uID, int BeamNum, int ResultCase, ref Byte BeamReleased, 
			ref double ReleaseValue);
		/// <summary>
		/// Plate results: NumPoints and NumColumns receive the shape of the data written to
		/// PlateRes, which holds NumPoints rows of NumColumns values. SampleLocation and Surface
		/// choose where on the plate the results are sampled, and PlateRes must be large enough for
		/// the largest shape the chosen type can return.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetPlateResult(int uID, int ResultType, int ResultSubType, int PlateNum, int ResultCase, 
			int SampleLocation, int Surface, ref int NumPoints, ref int NumColumns, ref double PlateRes);
		/// <summary>
		/// Same as St7GetPlateResult, but results are expressed in the coordinate system UCSId and
		/// there is no ResultSubType argument.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetPlateResultUCS(int uID, int ResultType, int UCSId, int PlateNum, int ResultCase, 
			int SampleLocation, int Surface, ref int NumPoints, ref int NumColumns, ref double PlateRes);
		/// <summary>
		/// Brick results have no Surface argument; otherwise the output follows the plate rule,
		/// NumPoints rows of NumColumns values written to BrickRes.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBrickResult(int uID, int ResultType, int ResultSubType, int BrickNum, int ResultCase, 
			int SampleLocation, ref int NumPoints, ref int NumColumns, ref double BrickRes);
		/// <summary>
		/// Brick results expressed in UCSId; the output shape rule is the same as for
		/// St7GetBrickResult.
		/// </summary>
		[DllImport(addressOfStraus7API)] public static extern int St7GetBrickResultUCS(int uID, int ResultType, int UCSId, int BrickNum, int ResultCase, 
			int SampleLocation, ref int NumPoints, ref int NumColumns, ref double BrickRes);
		
		/// <summary>
        /// This functions sets the Unit System identifier at File level.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Units">The new current Unit System identifier at File level.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetUnits(int uID, ref int Units);

		/// <summary>
		/// This function converts the Unit System Identifier at File Level to the Units defined by the current model. This conversion refers to the Imported Data which has been imported using the St7Set... API function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Units">The new current Unit System identifier at File level.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7ConvertUnits(int uID, ref int Units);

		/// <summary>
		/// This function sets a title in the St7 Model Editor.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="TitleType">One of ST7TTUHeading(1), ST7TTUSubHeading1(2), ST7TTUSubHeading2(3) and ST7TTUSubHeading3(4).</param>
		/// <param name="TitleString">Text string of the title set.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetTitle(int uID, int TitleType, string TitleString);

		/// <summary>
		/// This function defines a position of a node.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NodeNum">The node number queried.</param>
		/// <param name="XYZ">The x, y, z nodal co-ordinates in the current Unit system.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetNodeXYZ(int uID, int NodeNum, ref double XYZ);

		/// <summary>
		/// This function can be used to rebuild connectivity databases when the element node data are set by the user. The number of nodes of each element other than Bars and Contacts is dependent on the element type. The  number of nodes  of Bar elements are dependent on both the bar type and geometry.  The  number of nodes for contact  elements are dependent on the contact point(s) defined in the associated property item.  In all these cases, the number of element nodes may be queried using the St7GetElementNumNodes function.  Please refer to Appendix A for a list of Straus7 topologies and louting  of additional nodes.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type being defined.</param>
		/// <param name="EltNum">Element numbers for which the connectivity is defined.</param>
		/// <param name="PropNum">Element property number.</param>
		/// <param name="Connection">Element connectivity.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetElementConnection(int uID, int Entity, int EltNum, int PropNum, ref int Connection);

		/// <summary>
		/// Sets the property for a node, beam, plate, brick, triangular or tetrahedral element.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type queried.</param>
		/// <param name="EltNum">The element number whose property is defined.</param>
		/// <param name="PropNum">The property number of the property item to be assigned to the element.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetElementProperty(int uID, int Entity, int EltNum, int PropNum);

		/// <summary>
		/// Links can be added to a model using this function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="LinkNum">Link number to be added to the model.</param>
		/// <param name="LinkType">Link type, one of ST7LinkReference ... ST7LinkSign.</param>
		/// <param name="LinkData">The data associated with the Link.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetLinkData(int uID, int LinkNum, int LinkType, ref int LinkData);

		/// <summary>
		/// Sets the LINK data to a link number. Use St7GetNumLinkDoubles to find how many doubles St7SetLinkDoubles expects to be set.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="LinkNum">The Link Number of the Link to be retrieved.</param>
		/// <param name="LinkType">Identifier for the requested data, one of ST7LinkReference.. ST7LinkPropertyOverrides. These are the same identifiers accepted by St7SetLinkData.</param>
		/// <param name="doubles">All the doubles required for the Link.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetLinkDoubles(int uID, int LinkNum, int LinkType, ref double doubles);

		/// <summary>
		/// This function assigns the group number a node, beam, plate or brick belongs to.
		/// </summary>
		/// <param name="uID">The unique model identifierfor the current thread.</param>
		/// <param name="Entity">The element type being defined, limited to a beam, plate or brick.</param>
		/// <param name="EltNum">The element number defined.</param>
		/// <param name="GroupID">The GroupID of the group to which the element belongs.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetElementGroup(int uID, int Entity, int EltNum, int GroupID);

		/// <summary>
		/// Sets the source of a transformation.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="UCSId">The UCSId that uniquely identifies the UCS.</param>
		/// <param name="UCSType">The new UCS type, which can be either ST7UCST3Point or ST7UCSTCylindrical. Note the origin of the UCS is defined by the first three doubles from St7SetUCS.</param>
		/// <param name="UCSDoubles">The parameters of the UCS that depend on the type of UCS, which are explained below.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetUCS(int uID, int UCSId, int UCSType, ref double UCSDoubles);

		/// <summary>
		/// Sets the UCS name.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="UCSId">The UCSId that uniquely identifies the UCS.</param>
		/// <param name="UCSName">The name to be set to the UCS.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetUCSName(int uID, int UCSId, string UCSName);

		/// <summary>
		/// Adds a new Load Case Set to current q7 associated with the Input Q7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseName">Returns the Name of the Load Set to be added.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7NewLoadCase(int uID, string CaseName);

		/// <summary>
		/// Adds a new Freedom Case Set to current q7 associated with the Input Q7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseName">Returns the Name of the Freedom Set to be added.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7NewFreedomCase(int uID, string CaseName);

		/// <summary>
		/// Sets the name of a new Load Case Set to current q7 associated with the Input Q7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The order number of the Load Case to be changed.</param>
		/// <param name="CaseName">The new name of the Load Set to be set.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetLoadCaseName(int uID, int CaseNum, string CaseName);

		/// <summary>
		/// Sets the name of a new Loads Freedom to current q7 associated with the Input Q7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The order number of the Freedom Case to be changed.</param>
		/// <param name="CaseName">The new name of the Freedom Set to be set.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetFreedomCaseName(int uID, int CaseNum, string CaseName);

		/// <summary>
		/// Sets the analyses options used when solving a particular Case Set associated with an Input Q7 file.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">Returns the order number of the Load Case to be changed.</param>
		/// <param name="Defaults">Returns the default parameters of the Load Case.</param>
		/// <returns>int</returns>
		[DllImport(addressOfStraus7API)]
        public static extern int St7SetLoadCaseDefaults(int uID, int CaseNum, ref double Defaults);

		/// <summary>
		/// Sets the analyses options for a Freedom Case
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">Returns the order number of the Freedom Case to be changed.</param>
		/// <param name="Defaults">Returns the default parameters of the Freedom Case.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetFreedomCaseDefaults(int uID, int CaseNum, ref int Defaults);

		/// <summary>
		/// Deletes one Load Case Set from the Input Q7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The order number of the Load Case to be deleted from the Q7.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DeleteLoadCase(int uID, int CaseNum);

		/// <summary>
		/// Deletes one Freedom Case Set from the Input Q7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The order number of the Freedom Case to be deleted from the Q7.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DeleteFreedomCase(int uID, int CaseNum);

		/// <summary>
		/// Sets the type of analysis to a given load case. Default load case parameters may be retrieved via the defaults section dialogue.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <param name="CaseType">The type of analysis for the load case.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetLoadCaseType(int uID, int CaseNum, int CaseType);

		/// <summary>
		/// Returns the type of analysis set to a given load case. The number of load cases may be retrieved using the St7GetNumLoadCase function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <param name="CaseType">The type of analysis for the load case.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetLoadCaseType(int uID, int CaseNum, ref int CaseType);

		/// <summary>
		/// Sets the type of analysis to a given freedom case. Default freedom case parameters may be retrieved via the defaults section dialogue.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Freedom Case of interest from the range of 1 to the value returned by St7GetNumFreedomCase.</param>
		/// <param name="CaseType">The type of analysis for the freedom case.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetFreedomCaseType(int uID, int CaseNum, int CaseType);

		/// <summary>
		/// Returns the type of analysis set to a given freedom case. The number of freedom cases may be retrieved using the St7GetNumFreedomCase function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Freedom Case of interest from the range of 1 to the value returned by St7GetNumFreedomCase.</param>
		/// <param name="CaseType">The type of analysis for the freedom case.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetFreedomCaseType(int uID, int CaseNum, ref int CaseType);

		/// <summary>
		/// Sets the type of mass analysis to a given load case.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <param name="SMass">The structural mass analysis option, which is to be included.</param>
		/// <param name="NSMass">The non-structural mass analysis option, which is to be included.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetLoadCaseMassOption(int uID, int CaseNum, Byte SMass, Byte NSMass);

		/// <summary>
		/// Returns the Flags specifying whether structural and/or non-structural mass have been specified.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <param name="SMass">Returns the structural mass analysis option.</param>
		/// <param name="NSMass">Returns the non-structural mass analysis option.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetLoadCaseMassOption(int uID, int CaseNum, ref Byte SMass, ref Byte NSMass);
        /// <summary>
        /// Node restraint for one freedom case, written in UCSId axes. Status is an array of
        /// per-freedom flags and Doubles the matching enforced values; the trailing 6 in the name
        /// gives the count of entries in each array.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeRestraint6(int uID, int NodeNum, int CaseNum, int UCSId, ref int Status, ref double Doubles);
        /// <summary>
        /// Node force for one load case. The trailing number in these setter names gives the number
        /// of doubles read from Doubles, here three force components.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeForce3(int uID, int NodeNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Three moment components for the node in the given load case.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeMoment3(int uID, int NodeNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// A single nodal temperature value for the load case.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeTemperature1(int uID, int NodeNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Sets how the temperature of this node in the load case is interpreted; tType is passed
        /// by value, not as an array.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeTemperatureType1(int uID, int NodeNum, int CaseNum, int tType);
        /// <summary>
        /// Translational mass has no case argument, so it applies to the node in all cases.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeTMass3(int uID, int NodeNum, ref double Doubles);
        /// <summary>
        /// Rotational mass components expressed in UCSId axes.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeRMass3(int uID, int NodeNum, int UCSId, ref double Doubles);
        /// <summary>
        /// Non-structural mass is case-dependent and takes two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeNSMass2(int uID, int NodeNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Translational nodal stiffness in UCSId axes, three doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeKTranslation3(int uID, int NodeNum, int UCSId, ref double Doubles);
        /// <summary>
        /// Rotational nodal stiffness in UCSId axes, three doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeKRotation3(int uID, int NodeNum, int UCSId, ref double Doubles);
        /// <summary>
        /// Nodal damping in UCSId axes, three doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetNodeKDamping3(int uID, int NodeNum, int UCSId, ref double Doubles);
        /// <summary>
        /// One double for the beam reference angle; there is no case argument, so it is a geometric
        /// attribute.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamReferenceAngle1(int uID, int BeamNum, ref double Doubles);
        /// <summary>
        /// Two offset values for the beam.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamOffset2(int uID, int BeamNum, ref double Doubles);
        /// <summary>
        /// Translational end release at BeamEnd. Status holds the per-direction flags and Doubles
        /// the matching values, three of each.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamTRelease3(int uID, int BeamNum, int BeamEnd, ref int Status, ref double Doubles);
        /// <summary>
        /// Rotational end release at BeamEnd, with the same layout as St7SetBeamTRelease3.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamRRelease3(int uID, int BeamNum, int BeamEnd, ref int Status, ref double Doubles);
        /// <summary>
        /// Beam support with Status passed by value and two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamSupport2(int uID, int BeamNum, int Status, ref double Doubles);
        /// <summary>
        /// Beam pretension for one load case, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamBeamPreTension1(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Cable free length, one double, not tied to a case.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCableFreeLength1(int uID, int BeamNum, ref double Doubles);
        /// <summary>
        /// Distributed load in local axes along BeamDir for the load case, four doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamDLL4(int uID, int BeamNum, int BeamDir, int CaseNum, ref double Doubles);
        /// <summary>
        /// ID form of the local distributed load: DLType chooses the load shape and ID separates
        /// several loads of that kind on the same beam, direction and case, so reusing an ID
        /// addresses an existing load.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamDLL6ID(int uID, int BeamNum, int BeamDir, int CaseNum, int DLType, int ID, ref double Doubles);
        /// <summary>
        /// Distributed moment in local axes, four doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamDML4(int uID, int BeamNum, int BeamDir, int CaseNum, ref double Doubles);
        /// <summary>
        /// ID form of the local distributed moment; DLType and ID play the same roles as in
        /// St7SetBeamDLL6ID.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamDML6ID(int uID, int BeamNum, int BeamDir, int CaseNum, int DLType, int ID, ref double Doubles);
        /// <summary>
        /// Distributed load in global axes. ProjectFlag chooses whether the load is projected, and
        /// it comes before CaseNum in this signature.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamDLG4(int uID, int BeamNum, int BeamDir, int ProjectFlag, int CaseNum, ref double Doubles);
        /// <summary>
        /// ID form of the global distributed load; the argument order is BeamDir, ProjectFlag,
        /// CaseNum, DLType, ID.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamDLG6ID(int uID, int BeamNum, int BeamDir, int ProjectFlag, int CaseNum, int DLType, int ID, ref double Doubles);
        /// <summary>
        /// Non-structural mass distributed along the beam, with DLType and ID as in the other ID
        /// variants.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamNSMass7ID(int uID, int BeamNum, int CaseNum, int DLType, int ID, ref double Doubles);
        /// <summary>
        /// Concentrated force in local axes, four doubles for the load case.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCFL4(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Concentrated local force with an ID so several point loads can coexist on one beam and
        /// case.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCFL4ID(int uID, int BeamNum, int CaseNum, int ID, ref double Doubles);
        /// <summary>
        /// Concentrated force in global axes, four doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCFG4(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// ID form of the concentrated global force.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCFG4ID(int uID, int BeamNum, int CaseNum, int ID, ref double Doubles);
        /// <summary>
        /// Concentrated moment in local axes, four doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCML4(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// ID form of the concentrated local moment.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCML4ID(int uID, int BeamNum, int CaseNum, int ID, ref double Doubles);
        /// <summary>
        /// Concentrated moment in global axes, four doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCMG4(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// ID form of the concentrated global moment.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamCMG4ID(int uID, int BeamNum, int CaseNum, int ID, ref double Doubles);
        /// <summary>
        /// Temperature gradient for the beam in the load case, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamTempGradient2(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Convection applied at one BeamEnd, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamConvection2(int uID, int BeamNum, int BeamEnd, int CaseNum, ref double Doubles);
        /// <summary>
        /// Radiation applied at one BeamEnd, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamRadiation2(int uID, int BeamNum, int BeamEnd, int CaseNum, ref double Doubles);
        /// <summary>
        /// Heat flux applied at one BeamEnd, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamFlux1(int uID, int BeamNum, int BeamEnd, int CaseNum, ref double Doubles);
        /// <summary>
        /// Heat source over the whole beam for the load case, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamHeatSource1(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Beam radius in direction BeamDir, one double, not case-dependent.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamRadius1(int uID, int BeamNum, int BeamDir, ref double Doubles);
        /// <summary>
        /// Pipe internal pressure for the case, two doubles; BeamNum must refer to a beam with pipe
        /// properties.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPipePressure2(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Pipe temperature for the case, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPipeTemperature2(int uID, int BeamNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Assigns the beam to the string group ID; no doubles are read.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBeamStringGroup1(int uID, int BeamNum, int ID);
        /// <summary>
        /// Plate in-plane axis angle, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateXAngle1(int uID, int PlateNum, ref double Doubles);
        /// <summary>
        /// Plate offset, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateOffset1(int uID, int PlateNum, ref double Doubles);
        /// <summary>
        /// Two plate thickness values set on the element itself rather than on its property.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateThickness2(int uID, int PlateNum, ref double Doubles);
        /// <summary>
        /// Face support for the plate with Status by value and one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateFaceSupport1(int uID, int PlateNum, int Status, ref double Doubles);
        /// <summary>
        /// Edge support on EdgeNum; edge numbering follows the plate's connectivity order.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateEdgeSupport1(int uID, int PlateNum, int EdgeNum, int Status, ref double Doubles);
        /// <summary>
        /// Edge release on EdgeNum; only Status flags are passed, with no doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateEdgeRelease1(int uID, int PlateNum, int EdgeNum, ref int Status);
        /// <summary>
        /// Plate prestress for the load case, three doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlatePreStress3(int uID, int PlateNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Pressure normal to the plate surface, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateNormalPressure1(int uID, int PlateNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Pressure in global axes, three doubles; ProjectFlag chooses whether it is projected onto
        /// the plate.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateGlobalPressure3(int uID, int PlateNum, int ProjectFlag, int CaseNum, ref double Doubles);
        /// <summary>
        /// Plate shear load, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateShear2(int uID, int PlateNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Edge loads take CaseNum before EdgeNum, unlike the support and release setters where
        /// EdgeNum comes directly after PlateNum.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateEdgePressure1(int uID, int PlateNum, int CaseNum, int EdgeNum, ref double Doubles);
        /// <summary>
        /// Edge shear on EdgeNum, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateEdgeShear1(int uID, int PlateNum, int CaseNum, int EdgeNum, ref double Doubles);
        /// <summary>
        /// Edge normal shear on EdgeNum, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateEdgeNormalShear1(int uID, int PlateNum, int CaseNum, int EdgeNum, ref double Doubles);
        /// <summary>
        /// Plate temperature gradient, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateTempGradient1(int uID, int PlateNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Edge convection, two doubles; the argument order is CaseNum then EdgeNum.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateConvection2(int uID, int PlateNum, int CaseNum, int EdgeNum, ref double Doubles);
        /// <summary>
        /// Edge radiation, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateRadiation2(int uID, int PlateNum, int CaseNum, int EdgeNum, ref double Doubles);
        /// <summary>
        /// Edge heat flux, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateFlux1(int uID, int PlateNum, int CaseNum, int EdgeNum, ref double Doubles);
        /// <summary>
        /// Plate heat source over the whole plate, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateHeatSource1(int uID, int PlateNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Plate non-structural mass for the case, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateNSMass2(int uID, int PlateNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Load patch on a plate. EdgeBits is a bit mask of edges and PatchType chooses the patch
        /// form; four doubles are read and there is no case argument.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateLoadPatch4(int uID, int PlateNum, int PatchType, int EdgeBits, ref double Doubles);
        /// <summary>
        /// Brick face support on FaceNum with Status by value and one double; face numbering
        /// follows the brick connectivity.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickSupport1(int uID, int BrickNum, int FaceNum, int Status, ref double Doubles);
        /// <summary>
        /// Normal pressure on one brick face, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickNormalPressure1(int uID, int BrickNum, int FaceNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Global pressure on one brick face, three doubles, with ProjectFlag before CaseNum as in
        /// the plate version.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickGlobalPressure3(int uID, int BrickNum, int FaceNum, int ProjectFlag, int CaseNum, ref double Doubles);
        /// <summary>
        /// Shear on one brick face, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickShear2(int uID, int BrickNum, int FaceNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Face convection, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickConvection2(int uID, int BrickNum, int FaceNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Face radiation, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickRadiation2(int uID, int BrickNum, int FaceNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Face heat flux, one double.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickFlux1(int uID, int BrickNum, int FaceNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Brick heat source applies to the whole brick, so there is no FaceNum argument.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickHeatSource1(int uID, int BrickNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Brick non-structural mass on one face for the case, two doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickNSMass2(int uID, int BrickNum, int FaceNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Brick prestress for the case, three doubles.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickPreStress3(int uID, int BrickNum, int CaseNum, ref double Doubles);
        /// <summary>
        /// Aligns the brick's local axes with coordinate system UCSId; no doubles are read.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickLocalAxes1(int uID, int BrickNum, int UCSId);
        /// <summary>
        /// This function adds a new Beam Property to the Input Q7 (or Plate or Brick property).  If a property number set to BeamNum is already in use, the original property data associated with that property is lost.
        /// </summary>
        /// <param name="uID">The unique model identifier for the current thread.</param>
        /// <param name="PropNum">Property number of the BEAM Property item.</param>
        /// <param name="BeamType">The Beam Section Type of the BEAM section property item.</param>
        /// <param name="PropName">The name of the property.</param>
        /// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7NewBeamProperty(int uID, int PropNum, int BeamType, string PropName);

		/// <summary>
		/// This function adds a new Plate property to the Input Q7 (or Brick property). If a property number set to PlateNum is already in use, the original property data associated with that property is lost.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">Property number of the PLATE section property item.</param>
		/// <param name="PlateType">One of ST7PPZPlane, ST7PPZAxiSymmetric or ST7PPZFullPlate.</param>
		/// <param name="MaterialType">One of ST7PThickness, ST7PPZFilled, ST7PPZIntegration, ST7PPZFilledIntegration or ST7PPZMesh.</param>
		/// <param name="PropName">The name of the property.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7NewPlateProperty(int uID, int PropNum, int PlateType, int MaterialType, string PropName);

		/// <summary>
		/// This function adds a new brick property to the Input Q7. If a property number set to BrickNum is already in use, the original property data associated with that property is lost.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The solid property number to be defined.</param>
		/// <param name="MaterialType">The material type for the Brick.</param>
		/// <param name="PropName">The name of the property.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7NewBrickProperty(int uID, int PropNum, int MaterialType, string PropName);

		/// <summary>
		/// This function sets a new type of property to a given property in the Input Q7 file. The previous data in the property is replaced with default data related to the new property. This function  may be used to change one beam type to another (e.g. I-section to T-section), however one should note that no attempt is made to maintain the current beam properties.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The order number of the Section Property in the Input Q7 file to be changed.</param>
		/// <param name="BeamType">Returns the new Section Type of the Property item.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamPropertyType(int uID, int PropNum, int BeamType);

		/// <summary>
		/// This function sets a new type of property to a given property in the Input Q7 file. The previous data in the property is replaced with default data related to the new property. This function  may be used to change one beam type to another (e.g. I-section to T-section), however one should note that no attempt is made to maintain the current beam properties.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The order number of the Section Property in the Input Q7 file to be changed.</param>
		/// <param name="PlateType">Returns the new Section Type of the Property item.</param>
		/// <param name="MaterialType">Returns the material type of the property, one of ST7PThickness, ST7PPZFilled, ST7PPZIntegration, ST7PPZFilledIntegration or ST7PPZMesh.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetPlatePropertyType(int uID, int PropNum, int PlateType, int MaterialType);

		/// <summary>
		/// Returns the Section Type of the property in the Input Q7 (as well as the material type).
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The order number of the Section Property in the Input Q7 file to be queried.</param>
		/// <param name="PlateType">Returns the Section Type of the Property item.</param>
		/// <param name="MaterialType">Returns the material type of the property, one of ST7PThickness, ST7PPZFilled, ST7PPZIntegration, ST7PPZFilledIntegration or ST7PPZMesh.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetPlatePropertyType(int uID, int PropNum, ref int PlateType, ref int MaterialType);

		/// <summary>
		/// This function sets a new type of property to a given property in the Input Q7 file. The previous data in the property is replaced with default data related to the new property. This function  may be used to change one beam type to another (e.g. I-section to T-section), however one should note that no attempt is made to maintain the current beam properties.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The order number of the Section Property in the Input Q7 file to be changed.</param>
		/// <param name="MaterialType">One of ST7PThickness, ST7PPZFilled, ST7PPZIntegration, ST7PPZFilledIntegration or ST7PPZMesh.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBrickPropertyType(int uID, int PropNum, int MaterialType);

		/// <summary>
		/// This function returns the material type of a brick property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The property number of the property to be requested.</param>
		/// <param name="MaterialType">The Material Type of the Property item, one of ST7PThickness, ST7PPZFilled, ST7PPZIntegration, ST7PPZFilledIntegration or ST7PPZMesh.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetBrickPropertyType(int uID, int PropNum, ref int MaterialType);

		/// <summary>
		/// This functions sets the name of a property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type of the property being set.</param>
		/// <param name="PropNum">The property number of the property to be set.</param>
		/// <param name="PropName">The name of the property being set.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetPropertyName(int uID, int Entity, int PropNum, string PropName);

		/// <summary>
		/// This functions sets the colour of a property. Setting PropCol to 0 is used to revert to the model default colour.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">The element type of the property being set.</param>
		/// <param name="PropNum">The property number of the property to be set.</param>
		/// <param name="PropCol">The OLE colour of the property (zero to revert to model default colour).</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetPropertyColour(int uID, int Entity, int PropNum, int PropCol);

		/// <summary>
		/// The geometric nonlinear properties can be ranked by a table set to Straus7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="ptType">One of ST7PTCableNonlinearTable or ST7PTContactNonlinearTable.</param>
		/// <param name="PropNum">The number of the beam section property item to be adjusted.</param>
		/// <param name="ID">ID of the data associated with the table.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetPropertyTable(int uID, int ptType, int PropNum, int ID);

		/// <summary>
		/// The geometric nonlinear properties can be extracted ranked by a table set to Straus7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="ptType">One of ST7PTCableNonlinearTable or ST7PTContactNonlinearTable.</param>
		/// <param name="PropNum">The number of the beam section property item to be adjusted.</param>
		/// <param name="ID">ID of the data associated with the table.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetPropertyTable(int uID, int ptType, int PropNum, ref int ID);

		/// <summary>
		/// This function deletes a property from the Input Q7.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">Property type being deleted.</param>
		/// <param name="PropNum">Property number of the property item.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DeleteProperty(int uID, int Entity, int PropNum);

		/// <summary>
        /// Deletes all unused beams, plate or brick
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">Property type being queried.</param>
		/// <param name="NumDeleted">Returns total number property deleted.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DeleteUnusedProperties(int uID, int Entity, ref int NumDeleted);

		/// <summary>
		/// This function sets the geometry of a Beam Section Property in the Input Q7 of the current thread. It sets the values in the Property dialog.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the beam section property item to be changed.</param>
		/// <param name="SectionType">The beam section type of the property to be changed.</param>
		/// <param name="Doubles">Returns the section geometry values (depends on Section Type).</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamSectionGeometry(int uID, int PropNum, int SectionType, ref double Doubles);

		/// <summary>
		/// This function sets the properties of a Beam Section Property in the Input Q7. It sets the values in the property dialog.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the beam section property item to be changed.</param>
		/// <param name="Doubles">Returns the section geometry values (depends on Section Type).</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamSectionProperties(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// This function sets the ‘mirror’ property of a BEAM property in the Input Q7. It sets the values in the Property dialog. It is used primarily for Open Cross-Section beams and BEAM sections defined by user sections.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the beam section property item to be changed.</param>
		/// <param name="MirrorType">The mirror section type of the property to be changed.</param>
		/// <param name="Doubles">The mirror types values.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamMirrorOption(int uID, int PropNum, int MirrorType, ref double Doubles);

		/// <summary>
		/// This function calculates the section properties of a BEAM Section based on the geometry. The results are obtained by a call to St7GetBeamProperty.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The property number of the property item to be changed.</param>
		/// <param name="ExactJ">Integer indicating to use exact J calculation for the beam section.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7CalcBeamSectionProperties(int uID, int PropNum, int ExactJ);

		/// <summary>
		/// Sets the double values specifying a linear spring and linear beam dampers.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the linear spring and damper data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetSpringDamperData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Sets the integer and double values specifying a cutoff bar.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Integers">Gets the integer values owned by the cutoff data.</param>
		/// <param name="Doubles">Gets the double values owned by the cutoff data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetCutoffBarData(int uID, int PropNum, ref int Integers, ref double Doubles);

		/// <summary>
		/// Sets the double values specifying a cutoff bar.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the cutoff data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetCutoffBarData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// This function specifies the stiffness along the internal x, y, z axes between point contact elements and the node given in the connectivity of the element. The point contact connectivity is defined using St7SetElementConnection. The property override for friction is derived from the table ST7PTContactNonlinearTable defined via the Straus7 user interface or  St7SetPropertyTable.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Integers">Caller allocated max should be ST7MaxContactPoints(31). The boolean values specifying if friction is used in a contact point.</param>
		/// <param name="Doubles">The double values owned by the point contact  data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetPointContactData(int uID, int PropNum, ref int Integers, ref double Doubles);

		/// <summary>
		/// Sets the double values specifying the number of points on a pipe, the internal diameter, external diameter and factor if using the bending stress intensification.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the pipe data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetPipeData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Sets the double values specifying a connection between a pipe's end and another beam, except cable, connection and spring and damper elements.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the connection data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetConnectionData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Sets the double values specifying a user beam functions and the stress output type.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the user-defined beam data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetUserBeamData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// This function sets the material values of a beam property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">The array of solid material values.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamMaterialData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// This function allows the use of Poisson's ratio to calculate the shear modulus of a beam material property. 
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">Beam Property Number.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamUsePoisson(int uID, int PropNum);

		/// <summary>
		/// This function allows the use of shear modulus to calculate Poisson's ratio of a beam material property. 
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">Beam Property Number.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamUseShearMod(int uID, int PropNum);

		/// <summary>
		/// This function defines the type of nonlinearity and how to handle limit data for beam elements.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the beam section property item to be changed.</param>
		/// <param name="NonlinType">The nonlinearity type being queried.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetBeamNonlinearType(int uID, int PropNum, int NonlinType);

		/// <summary>
		/// Returns double values owned by a beam material property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">The double values from the solid material data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetBeamMaterialData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Returns the contact points defined for a point contact beam property.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Integers">Caller allocated max should be ST7_MaxContactPoints(31). The boolean values specifying whether friction is used in a contact point.</param>
		/// <param name="Doubles">The double values owned by the point contact data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetPointContactData(int uID, int PropNum, ref int Integers, ref double Doubles);

		/// <summary>
		/// Gets the double values specifying a linear spring and linear beam dampers.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the linear spring and damper data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetSpringDamperData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Gets the double values specifying a cutoff bar data.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Integers">Gets the integer values owned by the cutoff data.</param>
		/// <param name="Doubles">Gets the double values owned by the cutoff data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetCutoffBarData(int uID, int PropNum, ref int Integers, ref double Doubles);

		/// <summary>
		/// Gets the double values specifying the number of points on a pipe, the internal diameter, external diameter and factor if using the bending stress intensification.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the pipe data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetPipeData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Gets the double values specifying a connection between a pipe's end and another beam, except cable, connection and spring and damper elements.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the connection data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetConnectionData(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Gets the double values specifying a user beam functions and the stress output type.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="PropNum">The number of the property item to be changed.</param>
		/// <param name="Doubles">Gets the double values owned by the user-defined beam data.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetUserBeamData(int uID, int PropNum, ref double Doubles);
        /// <summary>
        /// Sets thickness values on the plate property PropNum, so every plate using that property
        /// is affected, unlike St7SetPlateThickness2 which acts on one element.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateThickness(int uID, int PropNum, ref double Doubles);
        /// <summary>
        /// Isotropic material values for a plate property; the length of Doubles expected depends
        /// on the library, and the array is passed from its first element.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetPlateIsotropicMaterial(int uID, int PropNum, ref double Doubles);
        /// <summary>
        /// Isotropic material values for a brick property, passed the same way as the plate
        /// version.
        /// </summary>
        [DllImport(addressOfStraus7API)] public static extern int St7SetBrickIsotropicMaterial(int uID, int PropNum, ref double Doubles);

		/// <summary>
		/// Turns on the Auto-save function. Whenever the solver runs in ST7MThread or ST7BasicThread it also saves the results file of the given uID for the restart analysis in the beam iterations. 
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7EnableSaveRestart(int uID);

		/// <summary>
		/// Turns off the Auto-save function.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DisableSaveRestart(int uID);

		/// <summary>
		/// This function switches a load case to draw data and analysis data at request as defined by the Defaults section dialog and the general mode of analysis on.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7EnableLoadCase(int uID, int CaseNum);

        /// <summary>
		/// This function switches a load case to draw data and analysis data at request as defined by the Defaults section dialog and the general mode of analysis off.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DisableLoadCase(int uID, int CaseNum);

		/// <summary>
		/// This function shows whether the load case is turned on for drawing and analysing data.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <param name="OnOff">The current state of the Load Case.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetLoadCaseStatus(int uID, int CaseNum, ref int OnOff);

		/// <summary>
		/// This function switches a load case to draw data and analysis data as required by heat analysis during the calculations.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The Load Case of interest from the range of 1 to the value returned by St7GetNumLoadCase.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetHeatLoadCase(int uID, int CaseNum);

		/// <summary>
		/// This function sets the base vector for a transient analysis. The base vector defines the rigid body motion imposed on a structure defined by fixed T restraints.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Doubles">Returns the Acceleration, which are the doubles that make up the base vector of a transient analysis.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetTransientBaseVector(int uID, ref double Doubles);

		/// <summary>
		/// This function returns the base vector for a transient analysis. The base vector defines the rigid body motion imposed on a structure defined by fixed T restraints.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Doubles">Returns the Acceleration, which are the doubles that make up the base vector of a transient analysis.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetTransientBaseVector(int uID, ref double Doubles);

		/// <summary>
		/// This function sets the base vector for a harmonic analysis. The base vector defines the rigid body motion imposed on a structure defined by fixed T restraints.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Doubles">Returns the Acceleration, which are the doubles that make up the base vector of a harmonic analysis.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetHarmonicBaseVector(int uID, ref double Doubles);

		/// <summary>
		/// This function returns the base vector for a harmonic analysis. The base vector defines the rigid body motion imposed on a structure defined by fixed T restraints.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Doubles">Returns the Acceleration, which are the doubles that make up the base vector of a harmonic analysis.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetHarmonicBaseVector(int uID, ref double Doubles);

		/// <summary>
		/// This function sets the freedom case to be used during linear static analysis.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="CaseNum">The order number of the Freedom Case to be used.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetLSAFreedomCase(int uID, int CaseNum);

		/// <summary>
		/// This function sets the results file name.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="SolverName">The new results file name.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetResultFileName(int uID, string SolverName);

		/// <summary>
		/// This function sets the Solver Options parameters of the Entity Results Settings visible when selecting File/Solver Options.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="sResult">The Result type.</param>
		/// <param name="State">The shear/bending switch.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7SetEntityResult(int uID, int sResult, int State);

		/// <summary>
		/// This function returns the Solver Options parameters of the Entity Results Settings visible when selecting File/Solver Options.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="sResult">The Element result type.</param>
		/// <param name="State">The shear/bending switch.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetEntityResult(int uID, int sResult, ref int State);

		/// <summary>
		/// This functions starts the Solution Thread set by St7Init.  There are many modes that can be used.  These are ST7MThread, ST7BasicThread and ST7QuickThread.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Solver">The solver type, one of sScenario, sLinear, sContact, sThermal, sModal, sSpectral, sBuckling, sHeatTransfer, sMoving, sTransient or sHarmonic.</param>
		/// <param name="Mode">The analysis mode used.</param>
		/// <param name="Wait">1 to wait for the job to complete or 0 otherwise.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7RunSolver(int uID, int Solver, int Mode, int Wait);

		/// <summary>
		/// This function starts the Solution Thread as a separate process set by St7Init.  No communication will take place between the thread and APIU.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Solver">The solver type, one of sScenario, sLinear, sContact, sThermal, sModal, sSpectral, sBuckling, sHeatTransfer, sMoving, sTransient or sHarmonic.</param>
		/// <param name="Mode">The analysis mode used.</param>
		/// <param name="Wait">1 to wait for the job to complete or 0 otherwise.</param>
		/// <param name="ID">Returns the Windows ID of the process.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7RunSolverProcess(int uID, int Solver, int Mode, int Wait, ref int ID);

		/// <summary>
		/// This function checks whether the solver set by St7RunSolverProcess is still running.
		/// </summary>
		/// <param name="ID">The Windows ID of the process.</param>
		/// <param name="IsRunning">A return bool type of the job running state.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7CheckSolverRunning(int ID, ref Byte IsRunning);

		/// <summary>
		/// This function returns the last error which has occurred in the calling thread.
		/// </summary>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetLastError();

		/// <summary>
		/// This function converts an error code returned by St7GetLastError into a string description of that error.
		/// </summary>
		/// <param name="iErr">An error code from St7GetLastError or another API function.</param>
		/// <param name="ErrorString">A string buffer, caller allocated max should be ST7MaxMsgLen.</param>
		/// <param name="MaxLen">The maximum length of ErrorString, which should be at least ST7MaxMsgLen.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetAPIErrorString(int iErr, StringBuilder ErrorString, int MaxLen);

		/// <summary>
		/// This function converts the solver errors for the previous analysis in to an error string.
		/// </summary>
		/// <param name="iErr">Solver error number.</param>
		/// <param name="ErrorString">A string buffer, caller allocated max should be at least ST7MaxSolverMsgLen.</param>
		/// <param name="MaxLen">The maximum length of ErrorString, which should be at least ST7MaxSolverMsgLen.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7GetSolverErrorString(int iErr, StringBuilder ErrorString, int MaxLen);

		/// <summary>
		/// This function removes coincident geometrical entities and re-meshes elements. St7ZipMesh is required after the connectivity of a mesh has been changed.
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Tol">The tolerance factor used to distinguish coincident nodal and beam element co-ordinates, a tolerance radius defined by Tol multiplied by the dimensions of the model, which is calculated from the largest and smallest (x, y, z) co-ordinates in the model.</param>
		/// <param name="TolType">The type of tolerance used with Tol.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7ZipMesh(int uID, double Tol, int TolType);

		/// <summary>
		/// Deletes all unused nodes
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="NumDeleted">Returns total number nodes deleted.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DeleteUnusedNodes(int uID, ref int NumDeleted);

		/// <summary>
		/// Deletes all invalid beams, plates or bricks
		/// </summary>
		/// <param name="uID">The unique model identifier for the current thread.</param>
		/// <param name="Entity">Property type being queried.</param>
		/// <param name="NumDeleted">Returns total number property deleted.</param>
		/// <returns>int</returns>
        [DllImport(addressOfStraus7API)]
        public static extern int St7DeleteInvalidElements(int uID, int Entity, ref int NumDeleted);

        #endregion

		#region PathFinder

		/// <summary>
		/// Returns the folder that contains the given file path. A relative path is resolved
		/// against the process's current directory.
		/// </summary>
		private string PathFinder(string ExecutableFilePath)
		{
			// FileInfo only parses the path, so the file does not need to exist; an empty string
			// or invalid characters raise an exception here.
			FileInfo fullPath = new FileInfo(ExecutableFilePath);
			// Directory is null for a path with no parent, such as a drive root, and dereferencing
			// it would then throw.
			return fullPath.Directory.FullName;
		}
		#endregion


	}
}
