/*
 * Keeps a fixed catalog of games, each tagged with a course number from 1 to 6 and a subject
 * number from 1 to 3, and narrows it to the games of one chosen course and subject. Callers share
 * one object from getInstance. LoadMyListSystemGames must fill myListSystemGames first; then
 * CourseSelect and SubjectSelect are set, and GetGamesSubject rebuilds myListGamesSubject from
 * them. Choosing an entry of that filtered list for myGameSelect is left to the caller. Because
 * the selection lives in fields of the shared instance, whichever caller writes them last decides
 * what every other caller reads.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A plain class, not a MonoBehaviour, so it is created with new and is kept alive by the static
/// field below rather than by any scene object.
/// </summary>
public class GamesManager
{

    /// <summary>
    /// Backing field for getInstance; it stays null until the first call creates the object.
    /// </summary>
    private static GamesManager _instance = null;

    /// <summary>
    /// These numbers are what the catalog stores in Configcourse and what GetCourseSystem switches
    /// on, so casting a value to int selects games directly: Primaria3 gives 3, which matches the
    /// course-3 entries and the label "3º Primaria".
    /// </summary>
    public enum Cursos { Primaria1 = 1, Primaria2 = 2, Primaria3 = 3, Primaria4 = 4, Primaria5 = 5, Primaria6 = 6};
    /// <summary>
    /// Compared with Configcourse in GetGamesSubject. Its default of 0 matches no entry, so
    /// filtering before it is set yields an empty list.
    /// </summary>
    public int CourseSelect;


    /// <summary>
    /// Same numbering as Configsubject in the catalog: entries stored with 1 load SceneMatematicas
    /// scenes, those with 2 load SceneIngles scenes, and those with 3 load SceneLengua scenes.
    /// </summary>
    public enum Asignaturas { Matematicas = 1, Ingles = 2, Lengua = 3}
    /// <summary>
    /// Compared with Configsubject. Like CourseSelect, it starts at 0 and matches nothing until it
    /// is set.
    /// </summary>
    public int SubjectSelect;


    //variables para los titulos de los juegos
    private string standarWelcomeTitle = "BIENVENIDO A\n";
    /// <summary>
    /// Every ConfigtitleWelcome is the prefix above, then the game name, then this suffix, so "Bit
    /// Hello" becomes "BIENVENIDO A\nBit Hello\n\nPulsa en la puerta\npara comenzar", with a blank
    /// line before the closing two lines.
    /// </summary>
    private string standarWelcomeTitleFinish = "\n\nPulsa en la puerta\npara comenzar";

    //listado con todos los juegos para cada curso y asinatura
    public List<ObjectJuego> myListSystemGames = new List<ObjectJuego>();


    //listado con los juegos de la asginatura y curso seleccionado
    public List<ObjectJuego> myListGamesSubject = new List<ObjectJuego>();

    //juego seleccionado
    public ObjectJuego myGameSelect = new ObjectJuego();

    // creacion de los juegos en el sistema
    public void LoadMyListSystemGames()
    {
        // Builds the 18 entries anew, three per course from 1 to 6, one for each subject.
        myListSystemGames.Clear();
        // temp is pointed at a newly constructed ObjectJuego before each entry is filled, so the
        // fields set for one game are never written over by the next one.
        ObjectJuego temp = new ObjectJuego();

        temp.Configtitle = "bit-to-be";
        // Configscenegame is the scene name handed to Application.LoadLevel when the player
        // presses play, so it must match a scene name exactly.
        temp.Configscenegame = "SceneIngles2";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit To be" + standarWelcomeTitleFinish;
        temp.Configsubject = 2;
        // Configcourse and the argument passed to GetCourseSystem on the next line are written as
        // the same literal in every entry. Moving a game to another course means changing both, or
        // its label and its filtering will disagree.
        temp.Configcourse = 1;
        temp.Configcoursetitle = GetCourseSystem(1);

        temp.Nombre = "Bit To be";
        temp.Descripcion = "Bit To be";
        // Icon paths follow "uploads/juegos/" plus a subject prefix and a two-digit number. The
        // number runs 01 to 06 within a subject, but not always in course order: this course-1
        // English game uses INGLES_02, while the course-2 one uses INGLES_01.
        temp.Iconourl = "uploads/juegos/INGLES_02";
        // Configimagebackgroundlevel is a distinct value for each entry and follows insertion
        // order, from 0 for this first game to 17 for the last. Inserting an entry in the middle
        // would break the sequence unless the later values are renumbered.
        temp.Configimagebackgroundlevel = 0;
        // ConfigMaxgamelevel is 4 for every entry except bit-sumas-y-restas, which sets 5.
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-sumas-y-restas";
        // Scene names do not share one pattern (some carry a "-v2" suffix), so each one is spelled
        // out individually rather than derived from course and subject.
        temp.Configscenegame = "SceneMatematicas1-v2";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Sumas y Restas" + standarWelcomeTitleFinish;
        temp.Configsubject = 1;
        temp.Configcourse = 1;
        temp.Configcoursetitle = GetCourseSystem(1);

        temp.Nombre = "Bit Sumas y Restas";
        temp.Descripcion = "Bit Sumas y Restas";
        temp.Iconourl = "uploads/juegos/MATES_01";
        temp.Configimagebackgroundlevel = 1;
        temp.ConfigMaxgamelevel = 5;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-silabas-i";        
        temp.Configscenegame = "SceneLengua1-v2";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Sílabas I" + standarWelcomeTitleFinish;
        temp.Configsubject = 3;
        temp.Configcourse = 1;
        temp.Configcoursetitle = GetCourseSystem(1);

        temp.Nombre = "Bit Sílabas I";
        temp.Descripcion = "Bit Sílabas I";
        temp.Iconourl = "uploads/juegos/LENGUA_01";
        temp.Configimagebackgroundlevel = 2;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-las-horas";
        temp.Configscenegame = "SceneMatematicas2";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Las Horas" + standarWelcomeTitleFinish;
        temp.Configsubject = 1;
        temp.Configcourse = 2;
        temp.Configcoursetitle = GetCourseSystem(2);

        temp.Nombre = "Bit Las Horas";
        temp.Descripcion = "Bit Las Horas";
        temp.Iconourl = "uploads/juegos/MATES_02";
        temp.Configimagebackgroundlevel = 3;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-silabas-ii";        
        temp.Configscenegame = "SceneLengua2";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Sílabas II" + standarWelcomeTitleFinish;
        temp.Configsubject = 3;
        temp.Configcourse = 2;
        temp.Configcoursetitle = GetCourseSystem(2);

        temp.Nombre = "Bit Sílabas II";
        temp.Descripcion = "Bit Sílabas II";
        temp.Iconourl = "uploads/juegos/LENGUA_02";
        temp.Configimagebackgroundlevel = 4;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-hello";
        temp.Configscenegame = "SceneIngles1";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Hello" + standarWelcomeTitleFinish;
        temp.Configsubject = 2;
        temp.Configcourse = 2;
        temp.Configcoursetitle = GetCourseSystem(2);

        temp.Nombre = "Bit Hello";
        temp.Descripcion = "Bit Hello";
        temp.Iconourl = "uploads/juegos/INGLES_01";
        temp.Configimagebackgroundlevel = 5;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-sinonimos";        
        temp.Configscenegame = "SceneLengua3";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Sinonimos" + standarWelcomeTitleFinish;
        temp.Configsubject = 3;
        temp.Configcourse = 3;
        temp.Configcoursetitle = GetCourseSystem(3);

        temp.Nombre = "Bit Sinonimos";
        temp.Descripcion = "Bit Sinonimos";
        temp.Iconourl = "uploads/juegos/LENGUA_03";
        temp.Configimagebackgroundlevel = 6;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-cifras-i";
        temp.Configscenegame = "SceneMatematicas3";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Cifras I" + standarWelcomeTitleFinish;
        temp.Configsubject = 1;
        temp.Configcourse = 3;
        temp.Configcoursetitle = GetCourseSystem(3);

        temp.Nombre = "Bit Cifras I";
        temp.Descripcion = "Bit Cifras I";
        temp.Iconourl = "uploads/juegos/MATES_03";
        temp.Configimagebackgroundlevel = 7;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-is";
        temp.Configscenegame = "SceneIngles3";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Is" + standarWelcomeTitleFinish;
        temp.Configsubject = 2;
        temp.Configcourse = 3;
        temp.Configcoursetitle = GetCourseSystem(3);

        temp.Nombre = "Bit Is";
        temp.Descripcion = "Bit Is";
        temp.Iconourl = "uploads/juegos/INGLES_03";
        temp.Configimagebackgroundlevel = 8;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-acentos";
        temp.Configscenegame = "SceneLengua4";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Acentos" + standarWelcomeTitleFinish;
        temp.Configsubject = 3;
        temp.Configcourse = 4;
        temp.Configcoursetitle = GetCourseSystem(4);

        temp.Nombre = "Bit Acentos";
        temp.Descripcion = "Bit Acentos";
        temp.Iconourl = "uploads/juegos/LENGUA_04";
        temp.Configimagebackgroundlevel = 9;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-cifras-ii";
        temp.Configscenegame = "SceneMatematicas4";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Cifras II" + standarWelcomeTitleFinish;
        temp.Configsubject = 1;
        temp.Configcourse = 4;
        temp.Configcoursetitle = GetCourseSystem(4);

        temp.Nombre = "Bit Cifras II";
        temp.Descripcion = "Bit Cifras II";
        temp.Iconourl = "uploads/juegos/MATES_04";
        temp.Configimagebackgroundlevel = 10;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-was";
        temp.Configscenegame = "SceneIngles4";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Was" + standarWelcomeTitleFinish;
        temp.Configsubject = 2;
        temp.Configcourse = 4;
        temp.Configcoursetitle = GetCourseSystem(4);

        temp.Nombre = "Bit Was";
        temp.Descripcion = "Bit Was";
        temp.Iconourl = "uploads/juegos/INGLES_04";
        temp.Configimagebackgroundlevel = 11;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-gramatica";
        temp.Configscenegame = "SceneLengua5";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Gramática" + standarWelcomeTitleFinish;
        temp.Configsubject = 3;
        temp.Configcourse = 5;
        temp.Configcoursetitle = GetCourseSystem(5);

        temp.Nombre = "Bit Gramática";
        temp.Descripcion = "Bit Gramática";
        temp.Iconourl = "uploads/juegos/LENGUA_05";
        temp.Configimagebackgroundlevel = 12;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-operaciones";
        temp.Configscenegame = "SceneMatematicas5";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Operaciones" + standarWelcomeTitleFinish;
        temp.Configsubject = 1;
        temp.Configcourse = 5;
        temp.Configcoursetitle = GetCourseSystem(5);

        temp.Nombre = "Bit Operaciones";
        temp.Descripcion = "Bit Operaciones";
        temp.Iconourl = "uploads/juegos/MATES_05";
        temp.Configimagebackgroundlevel = 13;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-city";
        temp.Configscenegame = "SceneIngles5";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit City" + standarWelcomeTitleFinish;
        temp.Configsubject = 2;
        temp.Configcourse = 5;
        temp.Configcoursetitle = GetCourseSystem(5);

        temp.Nombre = "Bit City";
        temp.Descripcion = "Bit City";
        temp.Iconourl = "uploads/juegos/INGLES_05";
        temp.Configimagebackgroundlevel = 14;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-verbos";
        temp.Configscenegame = "SceneLengua6";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Verbos" + standarWelcomeTitleFinish;
        temp.Configsubject = 3;
        temp.Configcourse = 6;
        temp.Configcoursetitle = GetCourseSystem(6);

        temp.Nombre = "Bit Verbos";
        temp.Descripcion = "Bit Verbos";
        temp.Iconourl = "uploads/juegos/LENGUA_06";
        temp.Configimagebackgroundlevel = 15;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-potencias";
        temp.Configscenegame = "SceneMatematicas6";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Potencias" + standarWelcomeTitleFinish;
        temp.Configsubject = 1;
        temp.Configcourse = 6;
        temp.Configcoursetitle = GetCourseSystem(6);

        temp.Nombre = "Bit Potencias";
        temp.Descripcion = "Bit Potencias";
        temp.Iconourl = "uploads/juegos/MATES_06";
        temp.Configimagebackgroundlevel = 16;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

        temp = new ObjectJuego();
        temp.Configtitle = "bit-space";
        temp.Configscenegame = "SceneIngles6";
        temp.ConfigtitleWelcome = standarWelcomeTitle + "Bit Space" + standarWelcomeTitleFinish;
        temp.Configsubject = 2;
        temp.Configcourse = 6;
        temp.Configcoursetitle = GetCourseSystem(6);

        temp.Nombre = "Bit Space";
        temp.Descripcion = "Bit Space";
        temp.Iconourl = "uploads/juegos/INGLES_06";
        temp.Configimagebackgroundlevel = 17;
        temp.ConfigMaxgamelevel = 4;
        myListSystemGames.Add(temp);

    }

    /// <summary>
    /// Turns a course number into its display label: 1 to 6 give "1º Primaria" to "6º Primaria".
    /// Any other value, such as 0 or 7, falls to the default branch and returns an empty string
    /// instead of throwing.
    /// </summary>
    public string GetCourseSystem(int course)
    {
        switch(course)
        {
            case 1:
                return "1º Primaria";

            case 2:
                return "2º Primaria";

            case 3:
                return "3º Primaria";

            case 4:
                return "4º Primaria";

            case 5:
                return "5º Primaria";

            case 6:
                return "6º Primaria";

            default:
                 return string.Empty;
        }

    }


    /// <summary>
    /// Creates the instance on the first call only. Every later call returns that same object, so
    /// CourseSelect, SubjectSelect and the lists written through one caller are what all later
    /// callers see.
    /// </summary>
    public static GamesManager getInstance()
    {
        if (_instance == null)
        {
            _instance = new GamesManager();
        }
        return _instance;
    }

    /// <summary>
    /// Each course and subject pair appears exactly once in the catalog as built, so a valid
    /// selection yields a single game. Unset selections, out-of-range numbers or an unloaded
    /// catalog yield an empty list, and indexing an empty list throws ArgumentOutOfRangeException.
    /// </summary>
    public void GetGamesSubject()
    {
        // A new list is assigned rather than the old one cleared, so any reference a caller kept
        // to an earlier result still holds the earlier contents.
        myListGamesSubject = new List<ObjectJuego>();

        // Walks the catalog in insertion order, so matches keep the order in which
        // LoadMyListSystemGames added them.
        foreach (ObjectJuego gameSubject in myListSystemGames)
        {
            // Both numbers must match exactly; a game that matches only the course or only the
            // subject is skipped.
            if (gameSubject.Configcourse == CourseSelect &&
                gameSubject.Configsubject == SubjectSelect)
            {
                myListGamesSubject.Add(gameSubject);
            }
        }
    }
}
