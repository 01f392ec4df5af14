namespace GuardaQuelCAZZOkeVUOI
{
    /// <summary>
    /// A plain holder for a year and a month. No range is checked, so any int is accepted.
    /// </summary>
    public class DateTimeImpl
    {
        private int anno;
        private int numero;
        public DateTimeImpl()
        {

        }

        public int Year
        {
            get { return anno; }
            set { anno = value; }
        }
        public int Month
        {
            get { return numero; }
            set { numero = value; }
        }


    }
}
