/*
 * Returns the text shown to the user for menus, help and messages, in Polish, English or German.
 * Each static method switches on the exact, case-sensitive language name, such as the ones
 * Application.systemLanguage.ToString() returns. Any other value, including null, falls through to
 * English. Embedded \n characters split labels over several lines.
 */
using UnityEngine;

public class Strings{

	/// <summary>
	/// To add a language, add a case to every method here. A language with no case gets the default
	/// English text, so "Spanish" returns "Play".
	/// </summary>
	public static string getPlay(string language){
		switch(language){
		case "Polish":
			return "Graj";
		case "English":
			return "Play";
		case "German":
			return "Spiel";
		default:
			return "Play";
		}
	}
	
	/// <summary>
	/// The German text contains an umlaut, so the label's font must include that character.
	/// </summary>
	public static string getStore(string language){
		switch(language){
		case "Polish":
			return "Sklep";
		case "English":
			return "Shop";
		case "German":
			return "Geschäft";
		default:
			return "Shop";
		}
	}
	
	public static string getLoad(string language){
		switch(language){
		case "Polish":
			return "Wczytaj";
		case "English":
			return "Load";
		case "German":
			return "Laden";
		default:
			return "Load";
		}
	}
	
	public static string getHelp(string language){
		switch(language){
		case "Polish":
			return "Pomoc";
		case "English":
			return "Help";
		case "German":
			return "Hilfe";
		default:
			return "Help";
		}
	}
	
	/// <summary>
	/// Each language breaks its help text over three lines, so the label that shows it needs room
	/// for three lines of text.
	/// </summary>
	public static string getHelpExtended(string language){
		switch(language){
		case "Polish":
			return "Umieść wydrukowany obrazek na stole,\n włącz grę i skieruj telefon tak, aby wyraźnie\nwidzieć w grze całą kartkę z obrazkiem";
		case "English":
			return "Put the printed picture on a table,\n turn on the game and point the picture \nwith phone camera to clearly see entire picture.";
		case "German":
			return "Setzen Sie das Druckbild auf einem Tisch,\n schalten Sie das Spiel und zeigen Sie das Bild \nmit Handy-Kamera, klar zu sehen gesamte Bild.";
		default:
			return "Put the printed picture on a table,\n turn on the game and point the picture \nwith phone camera to clearly see entire picture.";
		}
	}

	/// <summary>
	/// The German text has no line break, so it comes back as one long line, while Polish and
	/// English use two.
	/// </summary>
	public static string getPromoDp(string language){
		switch(language){
		case "Polish":
			return "Możesz zrobić ze smokiem znacznie więcej\n Zagraj w Drago Pet!";
		case "English":
			return "You can do much more with your Dragon!\n Download Dragon Pet!";
		case "German":
			return "Du kannst viel mehr mit Drachen zu tun! Download von Dragon Pet!";
		default:
			return "You can do much more with your Dragon!\n Download Dragon Pet!";
		}
	}
	
	public static string getEnd(string language){
		switch(language){
		case "Polish":
			return "Koniec";
		case "English":
			return "End";
		case "German":
			return "Beenden";
		default:
			return "End";
		}
	}

	/// <summary>
	/// This is the failure message for loading. getLoadSucc below is its success counterpart, and
	/// both are two lines in every language.
	/// </summary>
	public static string getLoadFail(string language){
		switch(language){
		case "Polish":
			return "Pobieranie danych \nnie powiodło się";
		case "English":
			return "Couldn't load \ndragon data";
		case "German":
			return "Daten konnte \nnicht geladen werden";
		default:
			return "Couldn't load \ndragon data";
		}
	}

	public static string getLoadSucc(string language){
		switch(language){
		case "Polish":
			return "Pomyślnie wczytano\nsmoka";
		case "English":
			return "Loaded dragon\n successfully";
		case "German":
			return "den Drachen \nerfolgreich geladen";
		default:
			return "Loaded dragon\n successfully";
		}
	}

	public static string getHelpMessage(string language){
		switch(language){
		case "Polish":
			return "POBIERZ i WYDRUKUJ ten obrazek: ";
		case "English":
			return "DOWNLOAD and PRINT this image: ";
		case "German":
			return "Laden und drucken Sie diese Bild: ";
		default:
			return "DOWNLOAD and PRINT this image: ";
		}
	}

	/// <summary>
	/// Here the fallback is the one-line "Share on Facebook", while the English case breaks the
	/// line after "Share".
	/// </summary>
	public static string getFBPublish(string language){
		switch(language){
		case "Polish":
			return "Udostępnij \nna Facebook";
		case "English":
			return "Share \non Facebook";
		case "German":
			return "auf Facebook \nteilen";
		default:
			return "Share on Facebook";
		}
	}

	public static string getCancel(string language){
		switch(language){
		case "Polish":
			return "Anuluj";
		case "English":
			return "Cancel";
		case "German":
			return "Abbrechen";
		default:
			return "Cancel";
		}
	}

	public static string getDontShow(string language){
		switch(language){
		case "Polish":
			return "Nie pokazuj ponownie";
		case "English":
			return "Do not show again";
		case "German":
			return "Nicht mehr anzeigen";
		default:
			return "Do not show again";
		}
	}

	/// <summary>
	/// The Polish and German texts span two lines, while English stays on one.
	/// </summary>
	public static string getScreenShot(string language){
		switch(language){
		case "Polish":
			return "Zapisano\nna telefonie";
		case "English":
			return "Picture Saved";
		case "German":
			return "Datei \ngespeichert";
		default:
			return "Picture Saved";
		}
	}

	public static string getScreenShotFb(string language){
		switch(language){
		case "Polish":
			return "Opublikowano \nna Facebok";
		case "English":
			return "Published \nto Facebook";
		case "German":
			return "auf Facebook \ngepostet";
		default:
			return "Published \nto Facebook";
		}
	}
	
	/// <summary>
	/// The Polish and German texts are two lines, while English is one line.
	/// </summary>
	public static string getMarkerInfo(string language){
		switch(language){
		case "Polish":
			return "Wyceluj telefon \nw marker";
		case "English":
			return "Point the marker";
		case "German":
			return "Richten Sie \ndie Marker";
		default:
			return "Point the marker";
		}
	}

	public static string getDownload(string language){
		switch(language){
		case "Polish":
			return "Pobierz";
		case "English":
			return "Download";
		case "German":
			return "Herunterladen";
		default:
			return "Download";
		}
	}

	public static string getGratulations(string language){
		switch(language){
		case "Polish":
			return "Gratulacje!";
		case "English":
			return "Congratulations!";
		case "German":
			return "Gratulationen!";
		default:
			return "Congratulations!";
		}
	}

	/// <summary>
	/// Returns a heading that ends with a colon, so the caller can append the reward after it.
	/// </summary>
	public static string getReward(string language){
		switch(language){
		case "Polish":
			return "Otrzymujesz:";
		case "English":
			return "You reveive:";
		case "German":
			return "Du erhältst:";
		default:
			return "You reveive:";
		}
	}

	/// <summary>
	/// Returns exactly the same texts as getReward for every language, including the fallback.
	/// </summary>
	public static string getTops(string language){
		switch(language){
		case "Polish":
			return "Otrzymujesz:";
		case "English":
			return "You reveive:";
		case "German":
			return "Du erhältst:";
		default:
			return "You reveive:";
		}
	}
}
