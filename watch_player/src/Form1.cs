/*
 * Runs a hidden form that drives a serial display and a preview picture from three worker threads
 * started in the constructor. Receive captures line-in audio, turns each channel into per-band dB
 * levels and publishes them in ddft_lf and ddft_rt. VideoTextFunc composes a 120-word frame in
 * VRAMdate2 on each pass: an analog clock when Regim is 2, or spectrum bars plus the scrolling
 * Winamp title when Regim is 4. It then draws that frame into pictureBox2. ComFunc sends the frame
 * over the serial port, taking the same lock on VRAMdate2 so it copies a finished frame. The mode
 * fields are shared with the tray menu and the settings controls, and closing the form stops the
 * loops and closes the port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;

namespace watch_player
{
    /// <summary>
    /// Settings window with tabs for clock style and drawing options; it is hidden on load and kept
    /// off the taskbar.
    /// </summary>
    public class Form1 : Form
    {
        //основные параметры
        private System.ComponentModel.IContainer components = null;
        private Button button3;
        /// <summary>
        /// Loop flag read by Receive, VideoTextFunc and ComFunc; only Form1_FormClosed clears it.
        /// </summary>
        private Boolean f_watch = true;
        //!Основной поток
        Thread Watch_thread = null;

        //!Класс потоков форм
        FormsThread FormsThreadFunc = new FormsThread();

        private TabControl tabControl1;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private GroupBox groupBox2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBox3;
        private RadioButton radioButton3;
        private RadioButton radioButton4;

        public Nastroiki Nastroiki_Watch;

        //Указатель на окно плеера
        StringBuilder s;
        private IntPtr hwnd;



        //!FFT класс расчета
        FFT m_FFT = new FFT();
        //!DFT класс расчета
        DFT m_DFT = new DFT();

        //!Захват звука класс
        CaptureSound CaptureSoundFunc;


        //!Рисовалка Спектра
        private System.Drawing.Graphics graphFFT;
        private Image ImageGraphFFT;

        //!Рисовалка Спектра
        Graph m_GraphFFT = new Graph();

        //!Режим работы спектроанализатор или часы
        public volatile int Regim = 2;
        //!Режим работы спектроанализатор
        public volatile int RegimAnaliz = 0;
        //!Режим часов
        public volatile int RegimClock = 0;
        //!Пятиточие
        public volatile bool f_pit = false;

        /// <summary>
        /// Default port name, replaced by the saved setting in the constructor and by OpenComPort
        /// after a successful open.
        /// </summary>
        public string COM_port = "COM1";
        //!Множитель громкости
        public double mnojj = 1;

        /// <summary>
        /// Loads and saves the Nastroiki settings object; the constructor copies its values into
        /// the volatile mode fields.
        /// </summary>
        public Nast Nast_Watch = new Nast();

       

        /// <summary>
        /// The constructor fills indices 0–1022 with 1–1023; index 1023 stays 0.
        /// </summary>
        private double[] fft_x = new double[1024];//частота
        /// <summary>
        /// Smoothed dB levels per band from Receive, replaced as a whole array on each pass.
        /// VideoTextFunc reads indices 0–13, and the arrays are null until the first capture pass,
        /// which is why spectrum drawing waits for f_sound.
        /// </summary>
        private volatile double[] ddft_lf;//амплитуда левая

        private volatile double[] ddft_rt;//амплитуда правая

        //!шаг спада
        double step_down = 100;


        //Проверка есть или нет звук
        Boolean f_sound = false;
        
        //! Среднее выражение лево
        private volatile short left_volume;

        TrayIcon TrayIconNastr;

        //! Поток окна - сообщения
        Thread Window_thread = null;


        //****************Установка времени***************************
        private volatile SerialPort COM1;
        /// <summary>
        /// True only while the last open in OpenComPort succeeded; ComFunc skips writing while it
        /// is false.
        /// </summary>
        private volatile Boolean f_com = false;
        private volatile int value = 0;
 
        private String commanda = "SETU00";// 6 байт команда
        /// <summary>
        /// Filled from commanda by Font_watch.StrToByte in the constructor.
        /// </summary>
        private byte[] TIME = new byte[6];// буфе для 6 байт

        private String commanda2 = "VRAM";// 4 байт команда
        /// <summary>
        /// The 4-byte header ComFunc writes before every 240-byte frame, filled from commanda2 in
        /// the constructor.
        /// </summary>
        private byte[] VRAM = new byte[4];// буфе для 4 байт
        //здесь массив байт VRAMdate это VRAMdate2 только высший и низший байты в массиве
        private volatile byte[] VRAMdate = new byte[240];// буфе для 240 байт
        //Этот массив VRAM2date[120] отправляется в память видеоконтроллера
        private volatile int[] VRAMdate2 = new int[120];
        
        
        /// <summary>
        /// Byte index into VRAMdate while ComFunc packs the frame; it advances by 2 per 16-bit word
        /// and ends at 240.
        /// </summary>
        private volatile int countVRAM = 0;
       
        private Thread ComThreadFunc;
        //Флаг новy
        private volatile Boolean f_new_reg = true;


        //*************Бежущая строка сообщений********************
        //Текст для бегущей строки
        private string Text_watch = "Ария - герой асфальта";
        /// <summary>
        /// Scroll offset into TextdateFontFull; VideoTextFunc advances it one column per frame and
        /// SetSpectrRegim resets it to 0.
        /// </summary>
        private volatile int step_Textdate;
        //****************************************
        private Thread VideoTextThreadFunc;
        //!Текстовый видеорежим
        private volatile byte[] TextdateFontFull = new byte[100000];// строка цифровых данных текстового видеорежима
   
        private volatile int step_pause=0;
        
        //! Работа с часами
        private Clock_watch Clock_watchWork;
        /// <summary>
        /// Converts the command strings to bytes and renders the Winamp title into
        /// TextdateFontFull.
        /// </summary>
        private Font_watch fontWatch = new Font_watch();

        Bitmap bmpFrmBack = watch_player.Properties.Resources.back_clock;
        
        public Form1()
        {
            // Settings are loaded and copied into the mode fields before any thread starts, so the
            // workers see the saved modes from their first pass.
            Nastroiki_Watch = Nast_Watch.ReadNastr();
            Regim = Nastroiki_Watch.Regim;
            RegimAnaliz = Nastroiki_Watch.RegimAnaliz;
            RegimClock = Nastroiki_Watch.RegimClock;
            f_pit = Nastroiki_Watch.f_pit;
            COM_port = Nastroiki_Watch.COM_port;
            mnojj = Nastroiki_Watch.mnojj;
            
            
            Control.CheckForIllegalCrossThreadCalls = false;
            //----Работа с часами---------------------
            Clock_watchWork = new Clock_watch(this);

            //--------Создание иконки в трее------------
            TrayIconNastr =new TrayIcon(this, Clock_watchWork);
            //---------
            Icon = new Icon(watch_player.Properties.Resources.CLOCK06, 40, 40);
            //-------для предотвращения ошибок между потоками будем предача через: Control.CheckForIllegalCrossThreadCalls = false;
            //Тогда не надо производить вызов через Invoke
            InitializeComponent();
            //--------------------------------
            f_com = OpenComPort(COM_port);
            //-------Создать буфер обмена со временем-------
            fontWatch.StrToByte(commanda, TIME);
            fontWatch.StrToByte(commanda2, VRAM);
            
            //-------Инициализация FFT-------
            ImageGraphFFT = new System.Drawing.Bitmap(Clock_watchWork.pictureBox2.Width, Clock_watchWork.pictureBox2.Height);
            // The bitmap is sized from Clock_watchWork.pictureBox2, so Clock_watchWork must exist
            // before this point; graphFFT draws into the bitmap and the picture box shows it.
            graphFFT = System.Drawing.Graphics.FromImage(ImageGraphFFT);
            Clock_watchWork.pictureBox2.Image = ImageGraphFFT;
            m_GraphFFT.GraphInitFFT(Clock_watchWork.pictureBox2);
            m_GraphFFT.Draw(graphFFT);
            //---------
            for (int i = 1; i < 1024; i++)
                fft_x[i - 1] = i;
            //---------
            //--------Поиск плеера

            CaptureSoundFunc = new CaptureSound(this);

            // GetWinAmpText looks the window up again on every call, so the title does not depend
            // on this handle.
            hwnd = APIControl.FindWindow("Winamp v1.x", null);
            s = new StringBuilder(255);
            //---------Создаем основной поток---------
            Watch_thread = new Thread(new ThreadStart(Receive));
            // VideoTextFunc checks f_sound before reading the levels, so it may start before
            // Receive has produced any.
            Watch_thread.Start();
            //-----И поток обмена с монитором----------------
            if (f_com)
            {
            // The serial thread is started only when the port opened here.
            ComThreadFunc = new Thread(new ThreadStart(ComFunc));
            ComThreadFunc.Start();
            }
            //---------Создаем поток вывода текста---------
            VideoTextThreadFunc = new Thread(new ThreadStart(VideoTextFunc));
            VideoTextThreadFunc.Start();
        }

        private void InitializeComponent()
        {
            this.button3 = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage2 = new TabPage();
            this.tabPage1 = new TabPage();
            this.groupBox3 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.checkBox2 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new Point(347, 1);
            this.button3.Name = "button3";
            this.button3.Size = new Size(21, 21);
            this.button3.TabIndex = 33;
            this.button3.Text = "X";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(2, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(366, 467);
            this.tabControl1.TabIndex = 34;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.LightGray;
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(358, 441);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Спектроанализатор";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(358, 441);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Часы";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new Point(6, 172);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(344, 99);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Настройка цифровых часов";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Location = new Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(344, 94);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Вид часов";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(6, 32);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(117, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Аналоговые вид 2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(6, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(117, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Аналоговые вид 1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new Point(6, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(344, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Настройка аналоговых часов";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(6, 42);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(206, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Окружность внутренняя-пунктиром";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(6, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(84, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Точки-часы";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(6, 32);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(117, 17);
            this.radioButton3.TabIndex = 1;
            this.radioButton3.Text = "Аналоговые вид 2";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new Point(6, 15);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(117, 17);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Аналоговые вид 1";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(368, 494);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.MouseDown += new MouseEventHandler(this.Form1_MouseDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        //-------------------------------
        //Открытие порта
        //-------------------------------
        public Boolean OpenComPort(string com_port)
        {
            // Configures 19200 baud, 8 data bits, no parity, one stop bit and one-second timeouts.
            // f_com is cleared first, so ComFunc stops writing while the port object is replaced,
            // and it is set again only on success. On failure a message box is shown, COM_port
            // keeps its old value and false is returned.
            Boolean opened=true;
            f_com = false;

            COM1 = new SerialPort(com_port, 19200);
            COM1.PortName = com_port;
            COM1.ReadTimeout = 1000;
            COM1.WriteTimeout = 1000;
            COM1.DataBits = 8;
            COM1.Parity = Parity.None;
            COM1.StopBits = StopBits.One;
            try
            {
                COM1.Open();
            }
            catch
            {
                opened = false;
                MessageBox.Show("Не могу открыть порт");
            }

            if (opened)
            {
                COM_port = com_port;
                f_com = true;
            }

            return opened;
        }
        //-----------------------------------------
        //        Текст Winamp
        //----------------------------------------
        private string  GetWinAmpText()
        {
            // если Winamp закрыли, то об этом не узнаем, поэтому обновляем хэндл
            // перед каждым обращением
            hwnd = APIControl.FindWindow("Winamp v1.x", null);
            int len;
            StringBuilder title = new StringBuilder(255);
            
            
            if (hwnd != IntPtr.Zero)
            {
                // The title is cut by removing the 3 leading characters of the track number
                // ("1. ") and the 9 trailing characters of " - Winamp". The window text has to be
                // at least 12 characters long for both Remove calls to stay in range.
                APIControl.GetWindowText(hwnd, title, 255);
                title=title.Remove(0, 3);
                len = title.Length - 9;
                title = title.Remove(len, 9);

                return title.ToString();
            }
            else
            {
                // With no Winamp window the display drops back to clock mode, the tray menu checks
                // are switched to match and the settings are saved. The empty builder yields an
                // empty string, so the current frame scrolls no text.
                Regim = 2;
                Clock_watchWork.режимЧасыToolStripMenuItem.Checked = true;
                Clock_watchWork.режимСпектрАнализаторToolStripMenuItem.Checked = false;
                Nastroiki_Watch.Regim = 2;
            
                Nast_Watch.WriteNastr(Nastroiki_Watch);


                return title.ToString();
            }
        }
 
        //----------поток захвата и обработки звука------------
        private void Receive()
        {
            //запускаем захват
            m_DFT.Middle_init(14);
            // Middle_init(14) prepares smoothing for 14 bands, matching the 14 bands VideoTextFunc
            // draws. Each pass reads one left and one right block, runs the DFT with the volume
            // multiplier mnojj, converts the result to dB and smooths each channel through its own
            // window function.
            CaptureSoundFunc.Start();
            //здесь слушаем что поступает с линейного входа
            while (f_watch)
            {
                short[] left, right;
                CaptureSoundFunc.Read(out left, out right);


                //анализ левого
                left_volume = left[0];
                double[] fft = m_DFT.doDFT(left, mnojj);
                double[] dft;
                // делаем данные громче. 1024 выборки (точки) огромные числа, поэтому минимизируем 
                // данные.
                double[] db = m_DFT.doDFTdB(fft);
                
                //теперь максимум сгладим
                
                ddft_lf = m_DFT.Middle_window_lf(db);

                dft = m_DFT.doDFT(right, mnojj);
                double[] db2 = m_DFT.doDFTdB(dft);
                ddft_rt = m_DFT.Middle_window_rf(db2);
                             
                // f_sound is set only after both level arrays have been assigned, so once it is
                // true both can be read.
                f_sound=true;
                Thread.Sleep(10);
               
            }
        }
        //------------Поток формирует текстову видеопрограмму------------
        private void VideoTextFunc()
        {
            // VRAMdate2 holds 120 column words. Columns 0–29 carry the left bars, 30–89 the
            // scrolling text, and 90–119 the right bars, mirrored from the right edge. Bits 1–14
            // of a column carry band rows: a0 starts at 0x4000 (bit 14) for band 0 and shifts
            // right once per band, down to bit 1 for band 13. The 0x8001 masks keep only bits 15
            // and 0. The per-band arrays hold peak state across frames.
            int a0 = 0x4000, a1, i_size = 19333, i;
            int n_level;
            int[] i_row_pos=new int[14];
            int[] row_level=new int[14];
            int[] fall_pause_lf=new int[14];
            bool[] f_found_lf=new bool[14];
            bool[] f_peak_lf = new bool[14];

            int[] i_row_pos2 = new int[14];
            int[] row_level2 = new int[14];
            int[] fall_pause_rt = new int[14];
            bool[] f_found_rt = new bool[14];
            bool[] f_peak_rt = new bool[14];

            int hpos2;

            while (f_watch)
            {
                // The frame is composed under its lock, so the serial thread never copies a
                // half-drawn one.
                Monitor.Enter(VRAMdate2);
                // ClockFunc.Clock_Analog draws the frame from the current time, f_pit and the
                // clock style in RegimClock.
                if (Regim == 2) //--------Отображение аналоговых часов----------------
                {
                    
                    //Получить данные времени
                    ClockFunc.Clock_Analog(VRAMdate2, f_pit, RegimClock);
                    
                }

                // With any other Regim, or before the first sound pass, the previous frame is left
                // unchanged and drawn again.
                if (Regim == 4&&f_sound)//--------Отображение спектроанализатора И бегущей строки--------
                {
                    
                    Text_watch= GetWinAmpText();
                    //Здесь формируется текстовый видеорежим с хода 30-ой позиции
                    //Запись в массив Textdate бегущей строки
                    fontWatch.GetTextToVRAM(Text_watch, ref TextdateFontFull);

                    // Bits 15 and 0 are set in the bar columns; the band bits are cleared and
                    // redrawn below.
                    for(i=0;i<30;i++)
                        VRAMdate2[i] = VRAMdate2[i]|0x8001;
                    for (i = 90; i < 120; i++)
                        VRAMdate2[i] = VRAMdate2[i]|0x8001;
                    // Each text column is the rendered title at the scroll offset, shifted left by
                    // 7 bits, with bits 15 and 0 set.
                    for (i = 0; i < 60; i++)
                        VRAMdate2[i+30] = TextdateFontFull[step_Textdate + i]<<7|0x8001;

                    step_pause++;

                    // For a 20-character title the offset counts up to 240 and returns to 0 on the
                    // next frame. The highest index read is then 240 + 59 = 299.
                    if (step_Textdate < (Text_watch.Length * 6 + 120))
                        step_Textdate++;
                    else
                        step_Textdate = 0;
                    //---Теперь формируем графическую часть видеорежима текстового видеорежима (аналог анализатора)--------

                    if (RegimAnaliz == 0)//1-ый режим анализа---------------
                    {
                        //Выбрать регистры left

                        for (i = 0; i < 14; i++)
                        {
                            // A held peak moves one column toward index 29, the lowest threshold,
                            // on every second frame, because fall_pause alternates between 1 and
                            // 0. It stops at column 29.
                            f_found_lf[i] = false;
                            if (f_peak_lf[i] == true)
                            {

                                if (fall_pause_lf[i] == 0)
                                {
                                    fall_pause_lf[i] = 1;

                                    if (i_row_pos[i] < 29)
                                        i_row_pos[i]++;
                                }
                                else
                                    fall_pause_lf[i]--;
                            }

                        }

                        for (i = 0; i < 30; i++)
                           VRAMdate2[i] = VRAMdate2[i] & 0x8001; //очищаем в текущем кадре столбцы сегмента левых частот в исходное условие

                        a0 = 0x4000;

                        for (a1=0;a1<14;a1++)
                         {
                             // Row i is lit when the level exceeds 19333 - 667*i, so row 0 needs
                             // more than 19333 and row 29 more than -10. For example, a level of
                             // 10000 first passes at i = 14 (threshold 9995), which lights columns
                             // 14–29.
                             i_size = 19333;
                             for(i=0;i<30;i++)
                             {
                                if (ddft_lf[a1] > i_size)
                                {
                                   VRAMdate2[i]=VRAMdate2[i]|a0;//заполняем в текущем кадре столбцы  на всю высоту  в сегмента левых частот черным цветом
                                // f_found_lf marks the first lit column found for a band in
                                // this frame. The held peak is raised only when that column is
                                // higher (a smaller index) than the stored one.
                                if (f_found_lf[a1] == false)
                                {
                                  if (i < i_row_pos[a1])
                                  {
                                      i_row_pos[a1] = i;
                                      row_level[a1] = a0;
                                  }
                                  f_found_lf[a1] = true;
                                }
                                }
                                 i_size -= 667;
                              }
                              a0>>=1;
                              
                         }

                         a0 = 0x4000;
                   
                         // A band with no held peak yet takes its first lit column as the peak,
                         // and setting i to 30 ends the scan. Each band's held peak bit is then
                         // ORed into its column, so that position stays marked after the bar
                         // drops. A band that has never lit has position 0 and level 0, so the OR
                         // leaves column 0 unchanged.
                         for (a1 = 0; a1 < 14; a1++)
                         {
                             i_size = 19333;
                             for (i = 0; i < 30;i++ )
                                 {

                                     if (ddft_lf[a1] > i_size)
                                     {
                                         if (f_peak_lf[a1] == false)
                                         {
                                             i_row_pos[a1] = i;
                                             row_level[a1] = a0;
                                             f_peak_lf[a1] = true;
                                             i = 30;
                                         }

                                     }
                               
                                 i_size -= 667;
                               }
                             VRAMdate2[i_row_pos[a1]] = VRAMdate2[i_row_pos[a1]] | row_level[a1];//помечаем максимальный уровень
                              a0 >>= 1;
                         }

                         //Выбрать регистры right
                   
                         for (i = 0; i < 14; i++)
                         {
                             // The right side mirrors the left: the hold moves toward column 90,
                             // one step every second frame.
                             f_found_rt[i] = false;
                             if (f_peak_rt[i] == true)
                             {

                                 if (fall_pause_rt[i] == 0)
                                 {
                                     fall_pause_rt[i] = 1;

                                     if (i_row_pos2[i] > 89)
                                         i_row_pos2[i]--;
                                 }
                                 else
                                     fall_pause_rt[i]--;
                             }

                         }

                    
                         for (i=119;i>89;i--)
                            VRAMdate2[i] = VRAMdate2[i] & 0x8001; //очищаем в текущем кадре столбцы сегмента правых частот в исходное условие
                    
                        a0 = 0x4000;
                        for (a1 = 0; a1 < 14; a1 ++)
                        {
                                 i_size =  19333;
                                  // The right bars scan inward from column 119 with the same
                                  // thresholds, so a level of 10000 lights columns 105 down to 90.
                                  // The f_found_rt block raises the held peak when the first lit
                                  // column lies nearer to 119.
                                  for (i = 119; i > 89; i--)
                                  {
                                      if (ddft_rt[a1] > i_size)
                                      {
                                       VRAMdate2[i] = VRAMdate2[i]|a0; //закрашиваем столбцы правых частот
                                   
                                      if (f_found_rt[a1] == false)
                                         {
                                      
                                          if (i > i_row_pos2[a1])
                                             {
                                                  i_row_pos2[a1] = i;
                                                  row_level2[a1] = a0;                  
                                             }
                                          f_found_rt[a1] = true;
                                         }
                                      }
                                    i_size -= 667;
                                  }

                                a0 >>= 1;
                           
                        }

                    

                        a0 = 0x4000;
                   
                        for (a1 = 0; a1 < 14; a1 ++)
                        {
                            i_size = 19333;
                            for (i = 119; i >89; i--)
                            {

                                if (ddft_rt[a1] > i_size)
                                {
                                    if (f_peak_rt[a1] == false)
                                    {
                                        i_row_pos2[a1] = i;
                                        row_level2[a1] = a0;
                                        f_peak_rt[a1] = true;
                                        // Setting i to 30 also ends this scan, since 30 fails the
                                        // i > 89 test.
                                        i = 30;
                                    }

                                }
                                i_size -= 667;
                            }
                            VRAMdate2[i_row_pos2[a1]] = VRAMdate2[i_row_pos2[a1]] | row_level2[a1];
                            a0 >>= 1;
                        }
                    }

                    if (RegimAnaliz == 1)//2-ой режим анализа---------------
                    {
                        
                        for (i = 0; i < 30; i++)
                            VRAMdate2[i] = VRAMdate2[i] & 0x8001;
                        
                        for (a1 = 0; a1 < 14; a1++)
                        {
                            // Bands go on alternate columns, in reverse order through 13 - a1. The
                            // left side uses odd columns 1–27 and the right side columns 119 down
                            // to 93.
                            hpos2 = 2 * a1 + 1;
                            VRAMdate2[hpos2] = VRAMdate2[hpos2] & 0x8001;
                            // n_level counts lit rows from bit 0 upward. A left level of 10000
                            // gives 7 rows (a0 = 0x7F). The right side divides by 1250, so the
                            // same level lights 8 rows there.
                            n_level = (int)(ddft_lf[13 - a1] / 1428.6);
                            a0 = 0;
                            
                            for (i = 0; i < n_level; i++)
                                    a0 |= (1 << i);
                           
                            VRAMdate2[hpos2] = VRAMdate2[hpos2]|a0;
                        }

                        for (i = 119; i > 89; i--)
                            VRAMdate2[i] = VRAMdate2[i] & 0x8001;
                        
                        for (a1 = 0; a1 < 14; a1++)
                        {
                            hpos2 = -2 * a1 + 119;
                            VRAMdate2[hpos2] = VRAMdate2[hpos2] & 0x8001;
                            n_level = (int)(ddft_rt[13 - a1] / 1250);
                            a0 = 0;
                          
                            for (i = 0; i < n_level; i++)
                                    a0 |= (1 << i);
                           
                            VRAMdate2[hpos2] = VRAMdate2[hpos2] | a0;
                        }
                    }

                    // Dot mode: each band lights only the highest column its level reaches, with
                    // no hold and no decay. i_row_pos and f_peak_lf are still updated, so the hold
                    // state is current when mode 0 is selected.
                    if (RegimAnaliz == 2)//3-ий режим анализа---------------
                    {
                        for (i = 0; i < 30; i++)
                            VRAMdate2[i] = VRAMdate2[i] & 0x8001;//очищаем в текущем кадре столбцы сегмента левых частот в исходное условие

                        a0 = 0x4000;

                        for (a1 = 0; a1 < 14; a1++)
                        {
                             i_size = 19333;
                             for (i = 0; i < 30; i++)
                             {
                                if (ddft_lf[a1] > i_size)
                                {
                                    i_row_pos[a1] = i;
                                    row_level[a1] = a0;
                                    f_peak_lf[a1] = true;
                                    VRAMdate2[i] = VRAMdate2[i] | a0;//заполняем в текущем кадре столбцы  на всю высоту  в сегмента левых частот черным цветом
                                    i = 30;      
                                }
                                i_size -= 667;
                             }
                              a0 >>= 1;
                
                        }

                        for (i = 119; i > 89; i--)
                            VRAMdate2[i] = VRAMdate2[i] & 0x8001; //очищаем в текущем кадре столбцы сегмента правых частот в исходное условие

                        a0 = 0x4000;
                        for (a1 = 0; a1 < 14; a1++)
                        {

                            i_size = 19333;
                            for (i = 119; i > 89; i--)
                            {
                                if (ddft_rt[a1] > i_size)
                                {
                                    i_row_pos2[a1] = i;
                                    row_level2[a1] = a0;
                                    f_peak_rt[a1] = true;
                                    VRAMdate2[i] = VRAMdate2[i] | a0; //закрашиваем столбцы правых частот
                                    // As above, i = 30 ends the right-side scan because it fails i
                                    // > 89.
                                    i = 30;
                                }
                                i_size -= 667;
                            }

                            a0 >>= 1;

                        }

                    }
                    
                }
                Monitor.Exit(VRAMdate2);
                
                //fast Draw Graph
                m_GraphFFT.ClearGraph();
                // The preview is redrawn from the frame after the lock is released. The 50 ms
                // pause below sets the pace of both the preview and the text scroll.
                m_GraphFFT.Draw(graphFFT);
                m_GraphFFT.FastDraw(VRAMdate2, graphFFT);
                
                //обновление изображения
                m_GraphFFT.UpdatePictureBoxThread();
                
                Thread.Sleep(50);
            }
        }

        //----------------поток обмена с монитор с----------
        private void ComFunc()
        {
            // Each pass sends the 4-byte header and then the frame as 240 bytes, high byte first
            // for each word; 0x8001, for example, becomes 0x80, 0x01. Frames go out only in clock
            // or spectrum mode.
            while (f_watch)
            {
                if (f_com)
                {
                    if ((Regim == 2) || (Regim == 4))
                    {
                        COM1.Write(VRAM, 0, 4);
                        countVRAM = 0;

                        // The lock covers only the copy loop, so the port write runs after
                        // VideoTextFunc is free to compose again.
                        lock (VRAMdate2)
                        for (int j = 0; j < 120; j++)
                        {
                            VRAMdate[countVRAM] = (byte)((VRAMdate2[j] >> 8) & 0xff);
                            VRAMdate[countVRAM + 1] = (byte)((VRAMdate2[j]) & 0xff);
                            countVRAM = countVRAM + 2;
                        }
                        COM1.Write(VRAMdate, 0, 240);

                    }


                }

                Thread.Sleep(10);
            }
        }



        //------завершение основного потока------------------
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing f_watch lets all three loops end on their next check. Abort stops any
            // thread that is still waiting. The serial thread is waited for, so the port is not
            // closed under one of its writes.
            f_watch = false;
            if (Watch_thread != null)
            {
                Watch_thread.Abort(); Watch_thread = null;
            }

            if (Window_thread != null)
            { 
                Window_thread.Abort();
                Window_thread = null;
            }

            if (ComThreadFunc != null)
            {
                ComThreadFunc.Join();
                ComThreadFunc = null;
            }

            // Errors from Close are ignored, so the video thread below is still aborted.
            try
            {
                if (COM1.IsOpen)
                    COM1.Close();
            }
            catch 
            {                
            }
            if (VideoTextThreadFunc != null)
            {
                VideoTextThreadFunc.Abort();
                VideoTextThreadFunc = null;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The settings window starts out of sight and off the taskbar; the worker threads are
            // already running from the constructor.
            Visible = false; // Hide form window.
            ShowInTaskbar = false; // Remove from taskbar.
            base.OnLoad(e);
        }

        

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Along with the form components, the tray icon held by TrayIconNastr is disposed.
                TrayIconNastr.trayIcon.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void button3_Click(object sender, EventArgs e)
        {
            // The window is only hidden, not closed, so the threads keep running.
            this.Visible = false;
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing capture and sending the form a non-client button-down message on its
                // caption area lets a left drag move the borderless window.
                APIControl.ReleaseCapture();
                APIControl.SendMessage(this.Handle, 0xA1, 0x02, 0);
            }
        }

        public void SetClockRegim()
        {
            Regim = 2;
        }

        public void SetSpectrRegim()
        {
            // The scroll restarts at the beginning of the title. Regim is written last, so
            // VideoTextFunc sees the reset offset when it enters mode 4.
            step_Textdate = 0;
            f_new_reg = true;
            Regim = 4;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler; the sender decides whether RegimClock becomes
            // 0 or 1, and Clock_Analog uses that value as the clock style.
            if (sender == radioButton1) RegimClock = 0;
            if (sender == radioButton2) RegimClock = 1;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The new value is passed to Clock_Analog on the next clock frame.
            f_pit = checkBox1.Checked;
        }

        
    }
}
