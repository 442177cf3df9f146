namespace watch_player {
    /// <summary>
    /// Settings that Nast keeps in WatchNastr.xml. A struct, because ReadNastr sets its fields on
    /// default(Nastroiki).
    /// </summary>
    public struct Nastroiki {
        //!Режим работы: 2 часы, 4 спектроанализатор
        public int Regim;
        //!Режим спектроанализатора
        public int RegimAnaliz;
        //!Вид часов
        public int RegimClock;
        //!Точки-часы
        public bool f_pit;
        //!Порт дисплея
        public string COM_port;
        //!Множитель громкости
        public double mnojj;
    }
}
