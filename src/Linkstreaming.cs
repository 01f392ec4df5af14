namespace GuardaQuelCAZZOkeVUOI
{
    /// <summary>
    /// Un link a un evento in diretta, come lo leggono le ricerche di ThreadLinkstreaming.
    /// </summary>
    public class Linkstreaming
    {
        public string nomelink = "";
        public string orainizio = "";
        public string disciplina = "";
        public string tipo = "";
        public string note = "";
        public string affidabilita = "";
        public string linkeffettivo = "";
        public string lingua = "";
        // ordina prende solo i link con controllato diverso da "".
        public string controllato = "no";
        public int kbps = 0;
    }
}
