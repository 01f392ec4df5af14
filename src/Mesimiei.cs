/*
 * Holds four values, Anno, Numero, NomeUrl and NomeVero, as plain read/write properties over
 * private fields. The two strings start empty rather than null, and the two ints start at 0.
 */
namespace GuardaQuelCAZZOkeVUOI
{
    class Mesimiei
    {
        private int anno;
        private int numero;
        private string nomeurl="";
        private string nomevero="";

        public Mesimiei()
        { }
        public string NomeUrl
        {
            get { return nomeurl; }
            set { nomeurl = value; }
        }
        public int Anno
        {
            get { return anno; }
            set { anno = value; }
        }
        public string NomeVero
        {
            get { return nomevero; }
            set { nomevero = value; }
        }
        public int Numero
        {
            get { return numero; }
            set { numero = value; }
        }
        
        
    }
}
