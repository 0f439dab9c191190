/*
 * Serves the program's message texts from fixed tables. Each group number selects one static
 * two-column string array, the row index picks a message, and the language number picks the
 * column: column 0 holds the German wording and column 1 the English. mystr is the only lookup
 * path, and group 0 skips the tables to return the greeting. The static initializers fill every
 * array before mystr can first run, and nothing in this class writes to them afterwards. Many rows
 * end in a colon or space, or start with a comma, so they read as prefixes or suffixes to be
 * joined with numbers or other text.
 */
using System;
using System.Linq;
using System.Text;

namespace RegCsharp
{
    /// <summary>
    /// class containing the menu message lines serving as communication to the user
    /// </summary>
    public static class Text1
    {
        /// <summary>
        /// returns the message line of the given group, index and language column
        /// </summary>
        public static string mystr(int group, int index, int language)
        {
            // Starts as string.Empty so that group 7, and any group without a case (3, 4, negative
            // values, values above 11), returns an empty string rather than null.
            string text = string.Empty;
            // There is no bounds check. The index must stay below the row count of the chosen
            // table, and language must be 0 or 1; otherwise the array access throws
            // IndexOutOfRangeException.
            switch (group)
            {
                // Group 0 never touches an array, so index and language are ignored; mystr(0, 99,
                // 5) still returns the greeting without throwing.
                case 0:
                    text = gruss;
                    break;
                // Worked example: mystr(1, 2, 1) reads mstr[2, 1] and returns "I-block", while
                // mystr(1, 2, 0) returns the German "I-Glied".
                case 1:
                    text = mstr[index, language];
                    break;
                // mst2 has 15 rows, so the valid indices are 0 to 14; for example, mystr(2, 9, 1)
                // returns "end".
                case 2:
                    text = mst2[index, language];
                    break;
                // Group numbers are not contiguous. Group 5 maps to momo (10 rows, indices 0 to
                // 9), and groups 3 and 4 have no case.
                case 5:
                    text = momo[index, language];
                    break;
                // Group 7 has a case but assigns nothing, so it gives the same empty result as an
                // unknown group.
                case 7:
                    break;
                // Group 6 appears after group 7 here. The order of case labels has no effect in
                // C#, because only the matching value counts.
                case 6:
                    text = mom1[index, language];
                    break;
                // kurv has 26 rows, so the valid indices are 0 to 25.
                case 8:
                    text = kurv[index, language];
                    break;
                // Example: mystr(9, 5, 1) reads bod[5, 1] and returns "no controller present".
                case 9:
                    text = bod[index, language];
                    break;
                // glob has 7 rows, so index 7 or higher throws even though every row is filled.
                case 10:
                    text = glob[index, language];
                    break;
                // reg has 58 rows, so the valid indices are 0 to 57.
                case 11:
                    text = reg[index, language];
                    break;
            }
            // Every table entry is a non-null string literal, so the result is never null, though
            // it may be empty.
            return text;
        }

        /// <summary>
        /// No mystr group returns this text; it can only be read through the public field itself.
        /// </summary>
        public static string signatur = "RegCsharp V 2.xx, A. Muster, B. Beispiel";

        /// <summary>
        /// Five lines are joined with Environment.NewLine once, when the type is initialized, so
        /// the line breaks follow the platform convention. mystr returns this field for group 0.
        /// </summary>
        public static string gruss = "RegCsharp Version 2.xx" + Environment.NewLine +
            "für Windows7 and higher"  + Environment.NewLine +
            "copyright Muster / Beispiel /Probe " + Environment.NewLine +
            " -  windows small fonts empfohlen" + Environment.NewLine + 
            "Display full HD";

        /// <summary>
        /// Group 1 table with 26 rows. Row 0 starts with a comma, so it reads as a suffix to
        /// another message. Rows 1 to 17 name block kinds (P, I, D, PT1 and so on up to the general
        /// discrete block). Rows 18 to 21 describe loading, printing, the signal generator and the
        /// backup directory. Rows 22 to 25 are short backup texts, and rows 24 and 25 read as the
        /// start and end of one question with text placed between them. Multi-line entries break
        /// with Environment.NewLine.
        /// </summary>
        static string[,] mstr = new string[,]{
            {" , mit gedrückter Maustaste herausziehen",", pull off with mousekey down"},
            {"P-Glied", "P-block"},
            {"I-Glied", "I-block"},
            {"D-Glied", "D-block"},
            {"PT1-Glied", "PT1-block" },
            {"DT1-Glied", "DT1-block"},
            {"PI-Glied", "PI-block"},
            {"PD-Glied", "PD-block"},
            {"PT2-Glied", "PT2-block"},
            {"Tozeit-Glied", "delay-block"},
            {"Polynom-Glied, F = Zähler(p)/Nenner(p)", "polynom, F=numerator(p)/denominator(p)"},
            {"Kennlinien-Glied, nichtlinear","transfer-line, nonlinear"},
            {"Mehrpunkt-Glied, auch Zwei- und Dreipunkt-Regler","multi-level-block, also two point and three point controller" },
            {"Multiplikation, zwei Eingänge unten und oben an gleicher Seite, ein Ausgang nur oben","multiplication, two inputs, lower and upper, same side, one output, only upper"},
        {"mathemathische Funktionen","mathematical functions"},
        {"Regler mit serieller Struktur","controller, serial structure"},
        {"Abtastregler (parallele Struktur)","discrete controller, (parallel structure)"},
        {"allgemeines Abtastglied, Zähler-Nenner-Polynom (z^-1)" + Environment.NewLine +"synchrone Reihenschaltung mit aufsteigender Gliednr. und ohne Sum.-Stellen","common discrete block, numerator-denominator-polynom (z^-1);" + Environment.NewLine+
            "synchronous series, when blocknumbers are ascending with no other blocks between"},
             {"Signalflußplan aus Datei laden"+Environment.NewLine + "*.MKR hat anderes Format, wird aber zusätzlich zu einem Signalflußplan geladen" + Environment.NewLine + "*.FZ und *.BQU sind Filter-Layouts, siehe abt_poly.DOC",
            "load from file,*.mkr has different format, will be loaded additionally" + Environment.NewLine+
              "*.fz and *.bqu are filter-layouts, format look for at abt_poly.DOC" },
             {"Drucken von Signalflußplan, ggf. Sprungantwort," + Environment.NewLine + "maximal 2 Bodediagramme / Ortskurven" + Environment.NewLine + "und ggf. Konstantentabelle ab Block 1" + Environment.NewLine +"Tabelle hat beim Clipping Vorrang",
             "print everything, block-diagram, step response" + Environment.NewLine + "up to two bode plots / polar plots," + Environment.NewLine + "block parameter list (the latter has priority in clipping area)"},
          {"Sinus / Dreieck / Rechteckgenerator, Offset durch äußeren Eingang" + Environment.NewLine + "Kann auch als Störsignal in Kreis eingebaut werden" + Environment.NewLine + "wird bei Frequenzgangberechnungen ignoriert",
             "sinus / triangle / square wave generator (transparent for signals)" + Environment.NewLine + "may be placed between blocks as disturbance source" + Environment.NewLine + "is ignored during computation of frequency response" },
          {"Backup-Verzeichnis, " + Environment.NewLine + "vollständige Pfadangabe",
              "backup directory, " + Environment.NewLine + "complete path"},
                  {"Verzeichnis ändern", 
                      "change directory"},
                          {"Sicherung misslungen",
                              "backup failed"},
                                  {"das Verzeichnis ",
                                      "the directory"},
                                                  {"existiert nicht; " + Environment.NewLine + "anlegen?",
                                                      "does not exist; " + Environment.NewLine + "create it?"}

        };

        /// <summary>
        /// Group 2 table with 15 rows. Rows 0 to 9 are menu-action texts: save, step response, the
        /// eight-curve scan, parameter list, controller design, bode plot, polar plot, clipboard,
        /// macro and end. Rows 10 and 11 concern automatic backup. Rows 13 and 14 describe input
        /// file layouts: two columns with 512 points, and at most 256 lines of frequency in Hz,
        /// gain in dB and phase in degrees.
        /// </summary>
        static string[,] mst2 = new string[,]{
                {"Signalflußplan speichern", "save block-diagram to file"},
                {"Sprungantwort starten", "initiate step response"},
                {"8-Kurven-Sprungantwort-Scan mit Änderung der Blockparameter",
                    "scan, up to 8 step responses with changing block parameters"},
                {"Block-Parameter-Liste ausgeben",
                    "show block parameters"},                
                {"Regler auslegen - optimieren",
                    "design and optimize automatic controllers"},
                {"Bode-Diagramm darstellen", 
                    "initiate bode plot"},
                {"Ortskurve darstellen", "initiate polar plot"},
                {"alles in Clipboard kopieren", "copy everything to clipboard"},
                {"Makro in File kopieren, vorher Fenster mit gedrückter Maustaste aufziehen",
                    "copy macro to file, area must be opened before with pressed left mousekey"},
                {"Ende", "end"},
                {"Automatisches Backup in File backupxxx.wnl?" + Environment.NewLine + Environment.NewLine + Environment.NewLine +"manuelle Sicherung jederzeit mit Taste c",
                    "automatic backup into file backupxxx.wnl?" + Environment.NewLine + Environment.NewLine + Environment.NewLine+"backup manually every time with key c"},
                {"backup-Steuerung","backup-control"},
                {"nach der aktiven Zeit ist der Ausgang Null bzw. gleich dem Eingang",
                    "after the active time output will be zero or like input signal"},
                {"gemessene Sprungantwort" + Environment.NewLine + "2-spaltiges Ascii-File mit 512 Punkten",
                    "external transient response" + Environment.NewLine + "ascii-file, 2 columns,512 points"},
                {"Frequenzgang als Ascii-File mit 256 Zeilen maximal" + Environment.NewLine + "1. Spalte F in Hz, 2. Spalte Betrag in dB, 3. Spalte phi in Grad"+Environment.NewLine+
                "T/2=1/(2*f0) muß eingeschwungenenm Zustand entsprechen",
                    "frequency response, ascii-file, 256 lines maximum" + Environment.NewLine + "1. column f in Hz, 2. column gain in dB, 3. column phi in degrees"+Environment.NewLine+
                    "T/2=1/(2*f0) must represent steady state"}        
        };

        /// <summary>
        /// Group 5 table with 10 rows of prompts for mouse actions: picking a controller to
        /// transform, placing a minus sign, deleting, moving an area, setting junctions and summing
        /// points, shifting and duplicating. Rows 6 and 7 are the start and end prompts for drawing
        /// a branch, and row 7 also tells the user that Esc ends branch setting.
        /// </summary>
        static string[,] momo = new string[,]{
        {"Regler zum Umwandeln anklicken",
            "click on controller for transformation"},
        {"Minuszeichen mit linker Maustaste auf Wirkungslinienmitte plazieren",
            "place minus with left mousekey on branch"},
        {"Löschen ist aktiviert, Element zum Löschen anklicken, Ende mit Esc",
            "permanent delete is activated, click on item to delete it, end with ESC"},
        {"Fenster mit gedrückter Maustaste an neuen Ort ziehen",
            "pull area with pressed left mousekey to new location"},
        {"Verzweigung mit linker Maustaste setzen und schieben",
            "set and push junction with pressed left mousekey"},
        {"Summierung mit linker Maustaste setzen und schieben",
            "set and push summing point with pressed left mousekey"},
        {"Anfangspunkt der Wirkungslinie festlegen",
            "set starting point of branch"},
        {"Endpunkt der Wirkungslinie festlegen, Ende der Aktivität mit Esc",
            "set ending point of branch; end of branch setting with ESC"},
        {"mit gedrückter Maustaste Schiebevektor setzen",
            "set shift vector with pressed left mousekey"},
        {"Block zum duplizieren anklicken und mit gedrückter Maustaste herausziehen",
            "for duplicating click on block and pull it with pressed mousekey to new location'"}

        };

        /// <summary>
        /// Group 6 table with 6 rows. Row 0 ends with a colon and a space, so it reads as a prefix
        /// for a loaded item's name. Rows 1 and 2 state that summing points and junctions may only
        /// sit at the start or end of a branch. Row 5 limits discrete controllers to the parallel
        /// structure.
        /// </summary>
        static string[,] mom1 = new string[,]
        {
            {"geladen wird: ","loading of "},
            {"Summierstellen nur an Anfang oder Ende einer Wirkungslinie",
                "summing points only at beginning or end of a branch"},
            {"Verzweigungen nur an Anfang oder Ende einer Wirkungslinie",
                "junctions only at beginning or end of a branch"},
             {"Fenster mit gedrückter linker Maustaste aufziehen",
                 "pull open area with left mousekey down"},
            {"kein gültiger Block gefunden", "no valid block detected"},
            {"für Abtastregler nur parallele Struktur","only parallel structure for discrete controllers"}
        };

        // unused array 
        static string[,] stat1 = new string[,]{
            {"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},
            {"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},
            {"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""}
};

        /// <summary>
        /// Group 8 table with 26 rows of plot and simulation texts. Rows 13 and 14 read as
        /// fragments placed around a block number and a new sample time. Rows 18 and 19 likewise
        /// surround a block number in the time-constant warning. Row 17 is the single word used as
        /// a warning caption. Row 24 pads with spaces to set two labels apart on one line.
        /// </summary>
        static string[,] kurv = new string[,]{
            {"Sie öffenen gerade das 6. Diagramm," + Environment.NewLine + "die erste Kurve wird deshalb gelöscht",
                "you just start to open the 6. window" + Environment.NewLine + "the first window therefore will be closed"},
            {"Maßstabs-Faktor: ","scale factor: "},
            {"vergrößern / verkleinern","enlarge / reduce"},
             {"1. Kurve rot (Farbe 1), ","1. graph red (color 1), "},
             {"Ausgang Nr.: ","output No:"},
             {"neuer Ausgang","new output"},
             {"Sprungantwort, Ausg. ","step response, output"},
             {"mit gedrückter linker Maustaste Zeitpunkt wählen;" + Environment.NewLine + "Glied-Ausgänge kommen in Anfangswertbuffer;" + Environment.NewLine+ "komplexe Glieder oder Runge-Kutta-Integration" + Environment.NewLine +  " erlauben nicht einen uneingeschwungenen" + Environment.NewLine + 
                 "Zustand als Anfangswert",
                 "choose time with mousekey down." + Environment.NewLine + "Outputs are loaded into start buffer" + Environment.NewLine + " Blocks of complexity, likewise" + Environment.NewLine + "Runge Kutta do not allow any "+ Environment.NewLine+"unsteady output as start point"},
             {"farbig","colored"},
            {"schwarz","black"},
             {"Farbeinstellung ändern?","change color presentation?"},
        {"jetzige Einstellung ","presentation now"},
       {"das angegebene Ausgangsglied gibt es nicht;" + Environment.NewLine + "Ausgang wird auf höchste Glied-Nr. geändert",
            "the specified output is not existent;" + Environment.NewLine + "output will be altered to highest block number"},
           {"um ganzzahlige Vielfache zu erhalten"+Environment.NewLine+"wird die Abtastzeit von Block ",
                "to obtain multiples of sample intervall"+Environment.NewLine+"the sample time of block"},
           {"geändert auf ","will be changed to"},
           {"Verhältnis Abtastzeit/Rechenschritt zu klein"+Environment.NewLine+"Abtastpolynom liefert falsches Ergebnis",
               "ratio of sampling time to computing step is to small"+Environment.NewLine+"discrete polynom will create wrong result"},
           {"der Kreis hat Glieder für die kein Runge-Kutta-Algorithmus vorliegt"+Environment.NewLine+"auf Runge-Kutta verzichten?",
                "circuit has block without Runge Kutta algorithm"+Environment.NewLine+"depart from Runge Kutta"},
           {"Warnung","warning"},
           {"die Zeitkonstante von Block Nr. ","time constant of block no "},
           {"ist kleiner als ein Rechenschritt"+Environment.NewLine+"möglicherweise ist das Ergebnis falsch",
                "is smaller than one computing step"+Environment.NewLine+"possibly the result will be wrong"},
           {"wenn der eingeschwungene Zustand nicht erreicht wird"+Environment.NewLine+"stimmt auch der Anfangswert nicht",
                "if the step response does not reach steady state value"+Environment.NewLine+"the starting amplitude will be wrong too"},
            {"normalerweise wird mit der schnellen Fouriertransformation"+Environment.NewLine+
                "nur ein Ausgang berechnet, alle sind" +Environment.NewLine+
                "erforderlich für Mehrfachdarstellungen",
                 " normally by Fast Fourier Transform"+Environment.NewLine+
                "only one output will be computed,"+Environment.NewLine+
                "all are necessary for multiple plots"},
            {"Ergebnis der Fourier-Transformation","result of fast fourier transform"},
            {"Nullpunkt Korrigieren","do correct zero point"},
            {"vom Oszilloskop"+Environment.NewLine+"Fluke/Philips          Hameg",
                "from oscilloscop"+Environment.NewLine+"Fluke/Philips         Hameg"},
            {"Bode-Plot, Ausg. ","bode plot, output"}
        };

        /// <summary>
        /// Group 9 table with 37 rows. Pairs of empty strings fill the rows between the used ones,
        /// which keeps each text at a fixed index: 4, 5, 6, 18, 19, 28, 29, 35 and 36. Rows 28 and
        /// 29 carry the same texts as rows 28 and 29 of reg. Row 4 (English column) and rows 35 and
        /// 36 break lines with \n rather than Environment.NewLine.
        /// </summary>
        static string[,] bod = new string[,]{
            {"",""},
            {"",""},
            {"",""},
            {"",""},
            {"Sie öffenen gerade das 6. Frequenzgang-Diagramm" + Environment.NewLine + "die erste Bode- (oder Orts-)Kurve wird deshalb gelöscht"," you just open the 6. window for bode / polar plot \nthe first window will be erased"},
            {"kein Regler im Kreis","no controller present"},
            {"kein gültiger Eingang","no valid input"},
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"neue Phasenreserve: ","new phase margin "},
            {"Regleroptimierung","controller design"},
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"kein Strecken-Ausgang gefunden","no process output found"},
            {"Anfangs-Omega ca. 0.1/T(max); nur grober Richtwert","only rough estimation: start omega = 0.1/(max time constant)"},
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            {"","" },
            { "Rote : Amplitude, Violet : Phase \n"," Red : Amplitude, Pink : Phase "},
            {"Regelstrecke grün/blau \nStrecke mit regler rot/violett","circuit without controller green/blue \nopen circuit red/violet"}
    };
        /// <summary>
        /// Group 10 table with 7 rows, each a pair of empty strings, so every valid index returns
        /// string.Empty, the same result as group 7.
        /// </summary>
        static string[,] glob = new string[,]
        {
            {"",""},{"",""},{"",""},{"",""},{"",""},{"",""},{"",""}
    };

        /// <summary>
        /// Group 11 table with 58 rows of controller-design texts. Many rows end with ": " or a
        /// space and read as labels for values: phase margin, crossover frequency, gains, time
        /// constants and sample time. Rows 25 and 26 read as two halves of one sentence placed
        /// around a scan-run count. Rows 36 to 38 are empty pairs that hold the later indices in
        /// place. Rows 10 and 11, and rows 12 and 13, differ only in the German wording and share
        /// the same English text. Rows 54 to 56 announce limits on k and on the controller gain.
        /// </summary>
        static string[,] reg = new string[,]{
                {"I-Regler mit D-Anteil müssen durch PI-Regler esetzt werden",
                 "I-controller with D-part must be replaced by PI-controller"},
                {"Amplitudensteigung -12 dB/Dekade bei Omega = ","gain gradient -12 dB/dec at omega = "},
                {"Regler, Glied Nr. ","controller, block no "},
                {"Abbruch: TN muss gültig sein,\nwenn nicht symmetrische Optimierung gewählt wird",
                    "break-off: TN must be valid, \nif not symmetrical optimation is chosen"},
                {"Reglerdaten, Regler Block","controller params, block no"},
                {"Phasenreserve: ","phase margin "},
                {" Grad"," degree"},
                {"Durchtrittsfrequenz omega_d: ","cross over frequency omega_d: "},
                {"Amplitudenreserve: ","gain margin: "},
                {"Reglerverstärkung Kr: ","Controller gain Kc :"},
                {"Zeitkonstante TN: ","time constant TN : "},
                {"Nachstellzeit TN: ","time constant TN : "},
                {"Vorhaltzeit Tv: ","time constant Tv : "},
                {"Vorhaltezeit Tv: ","time constant Tv : "},
                {"Stufentiefe st (Verstärkung des D-Anteils): ","step depth st (step of D-Part): "},
                {"Daten des Abtastreglers'","data of the discrete controller"},
                {"Abtastzeit: ","sample time: "},
                {"Kommentar: ","comment: "},
                {"weiter mit ESC oder Reglerdaten - drucken aus Menü wählen",
                    "go on with Escape or 'controller params, print' from the menu"},
                {"Phasenmaximum bei Omega_d = ","phase maximum at omega_d = "},
                {"mit Phasenreserve = ","with phase margin = "},
                {"übernehmen?", "keep it?"},
                {"symmetrische Optimierung","symmetrical optimum"},
                {"Omega_d festlegen: '","set omega_d manually :"},
                {"Durchtrittsfrequenz nicht gefunden","omega_d not found"},
                {"Durchtrittsfrequenz beim ","crossover frequency omega_d not found at "},
                {". Durchlauf nicht gefunden \nKurve wird nicht dargestellt","th scan-run. Graph will not be drawn"},
                {"vorgegebene Durchtrittsfrequenz \nliegt nicht im Frequenzbereich",
                    "specified crossover frequency is not in the frequency range"},
                {"kein Strecken-Ausgang gefunden","no process output found"},
                {"Anfangs-Omega ca. 0.1/T(max); nur grober Richtwert",
                    "only rough estimation: start omega = 0.1/(max time constant)"},
                {"Anfangs-Omega: ","starting omega"},
                {"Auslegung Regler Block","controller design, block "},
                {"Regler-Rückführung kommt von Block Nr. ","controller feedback comes from block no "},
                { "Reglerauslegung, Block ","controller design, block "},
                {"Strecken-Ausgang \n= Regler-Rückführung \nnicht ermittelt \nBlock-Nr. unbedingt eintragen :",
                "process output=controller feedback not found \nby any means enter block no"},
                {"kein gültiger Blockausgang: ","no valid block output: "},
                {"",""},
                {"",""},{"",""},
                {"kein I-Regler für I-Strecken \nkein I-Regler zusammen mit einem D-Anteil","no I-controller for I-process \nor no I-controller with D-part"},
                {"Durchtrittsfrequenz nicht gefunden, abbrechen?","crossover frequency not found, break off?"},
                {"symmetrische Optimierung'","symmetrical optimation"},
                {"Regler, Block Nr. ","controller, block no"},
                {"Die Regelstrecke hat P-Verhalten","the process has P-behaviour"},
                {"Die Regelstrecke hat I-Verhalten","the process has I-behaviour"},
                {"Die Regelstrecke hat I2-Verhalten","the process has I2-behaviour"},
                {"Die Regelstrecke ist undefiniert","process behaviour is not defined"},
                {"-30 dB/Dekade bei Omega = ","-30 dB/decade at omega = "},
               {"-180 Grad bei Omega = ","-180 degree at omega = "},
               {"-270 Grad bei Omega = ","-270 degree at omega = "},
                {"Stufentiefe st des D-Anteils","step depth st (step of D-part)"},
                {"D-Anteil als direkter Differenzen-Quotient","D-part as direct difference-quotient"},
                {", Eingangsruhewert","_input steady value"},
                {"Arbeitspunkt Glied ","linearizised block "},
            {"die Linearisierung führte zu einem k=0 \nk wird auf 1e-50 gesetzt","linearisation leads to k=zero \nk will be set to 1e-50"},
              {"die Reglerverstärkung ist extrem hoch \nsie wird auf 500 dB verringert","controller gain is extremely high \nit will be reduced to 500 dB"},
            { "die Reglerverstärkung ist extrem niedrig \nsie wird auf -500 dB erhöht","controller gain is extremely low \nit will be increased to -500 dB"},
            {"der Regler hat mehr Eingänge als Soll-und Istwert\ndas Auslegungsergebnis könnte falsch sein","the controller has more than two inputs\n, the result of the optimization may be wrong"}
    };


    }
}
