/*
 * Enumerations shared across the library: how a parameter's values are bounded, which output files
 * to produce, text layouts for chromosome labels and values, separators, comparison modes,
 * equation kinds for objectives, error codes and mutation algorithms. Members without explicit
 * numbers count up from 0 or from the previous member.
 */
using System;

namespace GarneBex.Enum
{
	#region enumeratori

	/// <summary>
	/// Enumera i tipi di vincolo sui valori del parametro
	/// </summary>
	public enum BoundaryType
	{
		/// <summary>
		/// Non c\'è nessun vincolo sul parametro 
		/// </summary>
		NoBoundary,

		/// <summary>
		/// Il parametro è ricavato da un intervallo, e ha dei vincoli di step nei valori
		/// </summary>
		LowerAndUpperWithStep, 
		/// <summary>
		/// Il parametro assume valori del tipo BoundaryInf + j*step, con j compreso tra 0 e num_elem
		/// </summary>
		LowerBoundStepAndNOElem, 
		/// <summary>
		/// Il parametro è ricavato da un intervallo di cui conosco il numero di elementi
		/// </summary>
		LowerAndUpperAndNOElem,
		/// <summary>
		/// Elenco esplicito dei parametri
		/// </summary>
		UserList
	}

	/// <summary>
	/// Congigurazione file di output
	/// </summary>
	public enum OutputFileType
	{
		OnlyXML,
		XMLandTXT,
		OnlyTXT
	}

	/// <summary>
	/// Formato stringa di output per la fitness
	/// </summary>
	public enum StringChromLabelFormat
	{
		/// <summary>
		/// Esporta intera configurazione separando i valori da virgola
		/// </summary>
		CSTitoliConfigurazioneCompleta,
		/// <summary>
		/// Esporta intera configurazione separando i valori da virgola + colori di validità
		/// </summary>
		CSTitoliConfigurazioneCompletaConLV,
		/// <summary>
		/// Esporta intera configurazione separando i valori da tabulazione, in formato testo
		/// </summary>
		TSTitoliConfigurazioneCompleta,
		/// <summary>
		/// Esporta configurazione compressa separando i valori da virgola
		/// </summary>
		CSTitoliConfigurazioneCompatta,
		/// <summary>
		/// Esporta configurazione compressa separando i valori da tabulazione, in formato testo
		/// </summary>
		TSTitoliConfigurazioneCompatta,
		/// <summary>
		/// Esporta configurazione di input separando i valori da virgola
		/// </summary>
		CSTitoliConfigurazioneInput,
		/// <summary>
		/// Esporta configurazione di input separando i valori da tabulazione, in formato testo
		/// </summary>
		TSTitoliConfigurazioneInput,
		/// <summary>
		/// Value 7. The label enum ends here, while StringChromValueFormat goes on with L, LV and
		/// LabelInput.
		/// </summary>
		LVTitoliConfigurazioneCompleta
	}

	/// <summary>
	/// Formato stringa di output per tutti i valori di query in fitness
	/// </summary>
	public enum StringChromValueFormat
	{
		/// <summary>
		/// Esporta intera configurazione separando i valori da virgola
		/// </summary>
		CSConfigurazioneCompleta,
		/// <summary>
		/// Esporta intera configurazione separando i valori da virgola + colori di validità
		/// </summary>
		CSConfigurazioneCompletaConLV,
		/// <summary>
		/// Esporta intera configurazione separando i valori da tabulazione, in formato testo
		/// </summary>
		TSConfigurazioneCompleta,
		/// <summary>
		/// Esporta configurazione compressa separando i valori da virgola
		/// </summary>
		CSConfigurazioneCompatta,
		/// <summary>
		/// Esporta configurazione compressa separando i valori da tabulazione, in formato testo
		/// </summary>
		TSConfigurazioneCompatta,
		/// <summary>
		/// Esporta configurazione di input separando i valori da virgola
		/// </summary>
		CSConfigurazioneInput,
		/// <summary>
		/// Esporta configurazione di input separando i valori da tabulazione, in formato testo
		/// </summary>
		TSConfigurazioneInput,
		/// <summary>
		/// LConfigurazioneCompleta is 7 and LVConfigurazioneCompleta is 8. Serializer's header
		/// builder throws not-implemented for both, as it does for the compact and input formats.
		/// </summary>
		LConfigurazioneCompleta,
		LVConfigurazioneCompleta,
		/// <summary>
		/// Esporta tutti i titoli dei parametri di input separando i valori da tabulazione, in formato testo
		/// </summary>
		LabelInput
	}
	
	#region dependency property
	/// <summary>
	/// Separator enumerator
	/// </summary>
	public enum Separator
	{
		CommaSeparated,
		TabSeparated,
		None
	}
	#endregion //dependency property

	public enum ChromosomeComparision{Fitness, Objective}

	/// <summary>
	/// The values are 1 to 4, so default(EquationType) is 0 and names no member.
	/// IObjective.SetValue takes one of these.
	/// </summary>
	public enum EquationType
	{
		Somma = 1,
		Sotrazione = 2,
		Moltiplicazione = 3,
		Divisione = 4
	}

	/// <summary>
	/// Errori specifici dell'applicazione
	/// </summary>

	public enum ErrIDException
	{
		/// <summary>
		/// Generic is the code Serializer uses when it rethrows a SolnoLorException.
		/// </summary>
		Generic = 1,
		OutOfBoudary = 2,
		UnEqual = 3,
		NotImplemented = 4,
		EmptyObject = 5,
		/// <summary>
		/// Implicitly 6, following EmptyObject = 5; the next two members are 7 and 8.
		/// </summary>
		WrongNumericData,
		WrongOrIncompatibleNormative,
		IncompatibleRequest
	}

	#region Mutation algorithms
	/// <summary>
	/// Elenca gli algoritmi di mutazione disponibili
	/// </summary>
	public enum MutationAlgorithm
	{
		/// <summary>
		/// Aleatory is 0. This enum shares its name with the generic MutationAlgorithm&lt;T&gt;
		/// base class that AleatoryMutation extends; the type parameter count keeps the two types
		/// distinct.
		/// </summary>
		Aleatory,
		BinaryInversion,
		Directional,
		Displacement,
		Exchange,
		Insertion,
		PermutationInversion,
		Scramble
	}
	#endregion
	#endregion
}
