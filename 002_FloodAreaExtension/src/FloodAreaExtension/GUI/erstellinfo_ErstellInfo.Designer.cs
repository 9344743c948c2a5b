namespace FloodAreaExtension.GUI
{
    partial class erstellinfo_ErstellInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(erstellinfo_ErstellInfo));
            this.erstellinfo_GroupBoxEingabe = new System.Windows.Forms.GroupBox();
            this.erstellinfo_TextTeilgebiete = new System.Windows.Forms.TextBox();
            this.erstellinfo_LabelTeilgebiete = new System.Windows.Forms.Label();
            this.erstellinfo_TextWechselzeitpt = new System.Windows.Forms.TextBox();
            this.erstellinfo_LabelWechselzeitpt = new System.Windows.Forms.Label();
            this.erstellinfo_TextKanalnetz = new System.Windows.Forms.TextBox();
            this.erstellinfo_LabelKanalnetz = new System.Windows.Forms.Label();
            this.erstellinfo_TextInfiltrationRas = new System.Windows.Forms.TextBox();
            this.erstellinfo_LabelinfiltraionRas = new System.Windows.Forms.Label();
            this.erstellinfo_TextInfiltrationHyd = new System.Windows.Forms.TextBox();
            this.erstellinfo_LabelinfiltrationHyd = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_TextRauheitSchw = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_LabelRauheitSchw = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_TextFliessrau2 = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_LabelFliessrauigkeit2 = new System.Windows.Forms.Label();
            this.erstellinfoUCt2_LabelBeregnung = new System.Windows.Forms.Label();
            this.erstellinfoUCt2_TextBeregnung = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt2_TextHydrograph = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt2_LabelHydrograph = new System.Windows.Forms.Label();
            this.erstellinfoUCt1_TextKooFile = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt1_LabelKooFile = new System.Windows.Forms.Label();
            this.erstellinfoUCt1_TextHydrograph = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt1_LabelHydrograph = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_LabelModifikationsdatei = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_TextContinueRelativeH = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_TextContinuedFrom = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_TextModDat = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_TextFliessrau = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_TextGewaesser = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_TextGelModelHUnits = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_TextGelaendeModell = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_TextCalcMod = new System.Windows.Forms.TextBox();
            this.erstellinfoUCt0_LabelContinueRelativeH = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_LabelContinuedFrom = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_LabelFliessrauigkeit = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_LabelGewaesser = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_LabelHUnits = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_LabelGelaendeModell = new System.Windows.Forms.Label();
            this.erstellinfoUCt0_LabelCalcModus = new System.Windows.Forms.Label();
            this.erstellinfo_GroupBoxAusgabe = new System.Windows.Forms.GroupBox();
            this.erstellinfo_lblFliessRichtGeschw = new System.Windows.Forms.Label();
            this.erstellinfo_lblMaxExchangeVol = new System.Windows.Forms.Label();
            this.erstellinfo_lblBerechnungDauer = new System.Windows.Forms.Label();
            this.erstellinfo_lblSaveIntervall = new System.Windows.Forms.Label();
            this.erstellinfo_lblAngabeAbsHWerte = new System.Windows.Forms.Label();
            this.erstellinfo_lblNameOutputGrid = new System.Windows.Forms.Label();
            this.erstellinfo_lblTmpDir = new System.Windows.Forms.Label();
            this.erstellinfo_TextFliessRichtGeschw = new System.Windows.Forms.Label();
            this.erstellinfo_TextMaxExchangeVol = new System.Windows.Forms.Label();
            this.erstellinfo_TextBerDauer = new System.Windows.Forms.Label();
            this.erstellinfo_TextSaveIntervall = new System.Windows.Forms.Label();
            this.erstellinfo_TextAbsHWerte = new System.Windows.Forms.Label();
            this.erstellinfo_TextOutGrid = new System.Windows.Forms.Label();
            this.erstellinfo_TextTmpDir = new System.Windows.Forms.TextBox();
            this.erstellinfo_GroupBoxRasterstatus = new System.Windows.Forms.GroupBox();
            this.erstellinfo_TextSDauerGrid = new System.Windows.Forms.Label();
            this.erstellinfo_TextLfNrGrid = new System.Windows.Forms.Label();
            this.erstellinfo_TextCreationDate = new System.Windows.Forms.Label();
            this.erstellinfo_lblSimulDauerGrid = new System.Windows.Forms.Label();
            this.erstellinfo_lblLaufendeNrGrid = new System.Windows.Forms.Label();
            this.erstellinfo_lblCreationDate = new System.Windows.Forms.Label();
            this.erstellinfo_GroupBoxMetadaten = new System.Windows.Forms.GroupBox();
            this.erstellinfo_LabelComment = new System.Windows.Forms.Label();
            this.erstellinfo_TextBoxComment = new System.Windows.Forms.RichTextBox();
            this.erstellinfo_TextBoxAutor = new System.Windows.Forms.TextBox();
            this.erstellinfo_LabelAuthor = new System.Windows.Forms.Label();
            this.erstellinfo_GroupBoxSelektion = new System.Windows.Forms.GroupBox();
            this.erstellinfo_BtnWeiterRechnen = new System.Windows.Forms.Button();
            this.erstellinfo_BtnOK = new System.Windows.Forms.Button();
            this.erstellinfo_ComboBoxSelektion = new FloodAreaExtension.GUI.CustomForms.RasterComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tTipT0 = new System.Windows.Forms.ToolTip(this.components);
            this.tTipT1 = new System.Windows.Forms.ToolTip(this.components);
            this.tTipT2 = new System.Windows.Forms.ToolTip(this.components);
            this.erstellinfo_GroupBoxEingabe.SuspendLayout();
            this.erstellinfo_GroupBoxAusgabe.SuspendLayout();
            this.erstellinfo_GroupBoxRasterstatus.SuspendLayout();
            this.erstellinfo_GroupBoxMetadaten.SuspendLayout();
            this.erstellinfo_GroupBoxSelektion.SuspendLayout();
            this.SuspendLayout();
            // 
            // erstellinfo_GroupBoxEingabe
            // 
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_TextTeilgebiete);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_LabelTeilgebiete);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_TextWechselzeitpt);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_LabelWechselzeitpt);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_TextKanalnetz);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_LabelKanalnetz);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_TextInfiltrationRas);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_LabelinfiltraionRas);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_TextInfiltrationHyd);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfo_LabelinfiltrationHyd);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextRauheitSchw);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelRauheitSchw);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextFliessrau2);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelFliessrauigkeit2);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt2_LabelBeregnung);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt2_TextBeregnung);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt2_TextHydrograph);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt2_LabelHydrograph);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt1_TextKooFile);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt1_LabelKooFile);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt1_TextHydrograph);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt1_LabelHydrograph);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelModifikationsdatei);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextContinueRelativeH);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextContinuedFrom);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextModDat);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextFliessrau);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextGewaesser);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextGelModelHUnits);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextGelaendeModell);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_TextCalcMod);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelContinueRelativeH);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelContinuedFrom);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelFliessrauigkeit);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelGewaesser);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelHUnits);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelGelaendeModell);
            this.erstellinfo_GroupBoxEingabe.Controls.Add(this.erstellinfoUCt0_LabelCalcModus);
            this.erstellinfo_GroupBoxEingabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.erstellinfo_GroupBoxEingabe.Location = new System.Drawing.Point(7, 14);
            this.erstellinfo_GroupBoxEingabe.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxEingabe.Name = "erstellinfo_GroupBoxEingabe";
            this.erstellinfo_GroupBoxEingabe.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.erstellinfo_GroupBoxEingabe.Size = new System.Drawing.Size(527, 543);
            this.erstellinfo_GroupBoxEingabe.TabIndex = 0;
            this.erstellinfo_GroupBoxEingabe.TabStop = false;
            this.erstellinfo_GroupBoxEingabe.Text = "Eingabe";
            // 
            // erstellinfo_TextTeilgebiete
            // 
            this.erstellinfo_TextTeilgebiete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextTeilgebiete.Location = new System.Drawing.Point(271, 502);
            this.erstellinfo_TextTeilgebiete.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextTeilgebiete.Name = "erstellinfo_TextTeilgebiete";
            this.erstellinfo_TextTeilgebiete.ReadOnly = true;
            this.erstellinfo_TextTeilgebiete.Size = new System.Drawing.Size(247, 23);
            this.erstellinfo_TextTeilgebiete.TabIndex = 124;
            // 
            // erstellinfo_LabelTeilgebiete
            // 
            this.erstellinfo_LabelTeilgebiete.Location = new System.Drawing.Point(8, 505);
            this.erstellinfo_LabelTeilgebiete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_LabelTeilgebiete.Name = "erstellinfo_LabelTeilgebiete";
            this.erstellinfo_LabelTeilgebiete.Size = new System.Drawing.Size(255, 17);
            this.erstellinfo_LabelTeilgebiete.TabIndex = 123;
            this.erstellinfo_LabelTeilgebiete.Text = "Teilgebiete Beregnungsganglinien";
            // 
            // erstellinfo_TextWechselzeitpt
            // 
            this.erstellinfo_TextWechselzeitpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextWechselzeitpt.Location = new System.Drawing.Point(271, 479);
            this.erstellinfo_TextWechselzeitpt.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextWechselzeitpt.Name = "erstellinfo_TextWechselzeitpt";
            this.erstellinfo_TextWechselzeitpt.ReadOnly = true;
            this.erstellinfo_TextWechselzeitpt.Size = new System.Drawing.Size(247, 23);
            this.erstellinfo_TextWechselzeitpt.TabIndex = 120;
            // 
            // erstellinfo_LabelWechselzeitpt
            // 
            this.erstellinfo_LabelWechselzeitpt.Location = new System.Drawing.Point(8, 481);
            this.erstellinfo_LabelWechselzeitpt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_LabelWechselzeitpt.Name = "erstellinfo_LabelWechselzeitpt";
            this.erstellinfo_LabelWechselzeitpt.Size = new System.Drawing.Size(255, 17);
            this.erstellinfo_LabelWechselzeitpt.TabIndex = 119;
            this.erstellinfo_LabelWechselzeitpt.Text = "Wechselzeitpunkte Abflussbeiwerte";
            // 
            // erstellinfo_TextKanalnetz
            // 
            this.erstellinfo_TextKanalnetz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextKanalnetz.Location = new System.Drawing.Point(271, 198);
            this.erstellinfo_TextKanalnetz.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextKanalnetz.Name = "erstellinfo_TextKanalnetz";
            this.erstellinfo_TextKanalnetz.ReadOnly = true;
            this.erstellinfo_TextKanalnetz.Size = new System.Drawing.Size(247, 23);
            this.erstellinfo_TextKanalnetz.TabIndex = 118;
            // 
            // erstellinfo_LabelKanalnetz
            // 
            this.erstellinfo_LabelKanalnetz.Location = new System.Drawing.Point(8, 202);
            this.erstellinfo_LabelKanalnetz.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_LabelKanalnetz.Name = "erstellinfo_LabelKanalnetz";
            this.erstellinfo_LabelKanalnetz.Size = new System.Drawing.Size(255, 17);
            this.erstellinfo_LabelKanalnetz.TabIndex = 117;
            this.erstellinfo_LabelKanalnetz.Text = "Kopplung mit Kanalnetzmodell";
            // 
            // erstellinfo_TextInfiltrationRas
            // 
            this.erstellinfo_TextInfiltrationRas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextInfiltrationRas.Location = new System.Drawing.Point(271, 151);
            this.erstellinfo_TextInfiltrationRas.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextInfiltrationRas.Name = "erstellinfo_TextInfiltrationRas";
            this.erstellinfo_TextInfiltrationRas.ReadOnly = true;
            this.erstellinfo_TextInfiltrationRas.Size = new System.Drawing.Size(247, 23);
            this.erstellinfo_TextInfiltrationRas.TabIndex = 116;
            // 
            // erstellinfo_LabelinfiltraionRas
            // 
            this.erstellinfo_LabelinfiltraionRas.Location = new System.Drawing.Point(8, 155);
            this.erstellinfo_LabelinfiltraionRas.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_LabelinfiltraionRas.Name = "erstellinfo_LabelinfiltraionRas";
            this.erstellinfo_LabelinfiltraionRas.Size = new System.Drawing.Size(255, 17);
            this.erstellinfo_LabelinfiltraionRas.TabIndex = 115;
            this.erstellinfo_LabelinfiltraionRas.Text = "Infiltrationsfläche";
            // 
            // erstellinfo_TextInfiltrationHyd
            // 
            this.erstellinfo_TextInfiltrationHyd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextInfiltrationHyd.Location = new System.Drawing.Point(271, 175);
            this.erstellinfo_TextInfiltrationHyd.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextInfiltrationHyd.Name = "erstellinfo_TextInfiltrationHyd";
            this.erstellinfo_TextInfiltrationHyd.ReadOnly = true;
            this.erstellinfo_TextInfiltrationHyd.Size = new System.Drawing.Size(247, 23);
            this.erstellinfo_TextInfiltrationHyd.TabIndex = 114;
            // 
            // erstellinfo_LabelinfiltrationHyd
            // 
            this.erstellinfo_LabelinfiltrationHyd.Location = new System.Drawing.Point(8, 178);
            this.erstellinfo_LabelinfiltrationHyd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_LabelinfiltrationHyd.Name = "erstellinfo_LabelinfiltrationHyd";
            this.erstellinfo_LabelinfiltrationHyd.Size = new System.Drawing.Size(255, 17);
            this.erstellinfo_LabelinfiltrationHyd.TabIndex = 113;
            this.erstellinfo_LabelinfiltrationHyd.Text = "Infiltrationsganglinien";
            // 
            // erstellinfoUCt0_TextRauheitSchw
            // 
            this.erstellinfoUCt0_TextRauheitSchw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextRauheitSchw.Location = new System.Drawing.Point(271, 128);
            this.erstellinfoUCt0_TextRauheitSchw.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextRauheitSchw.Name = "erstellinfoUCt0_TextRauheitSchw";
            this.erstellinfoUCt0_TextRauheitSchw.ReadOnly = true;
            this.erstellinfoUCt0_TextRauheitSchw.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextRauheitSchw.TabIndex = 112;
            // 
            // erstellinfoUCt0_LabelRauheitSchw
            // 
            this.erstellinfoUCt0_LabelRauheitSchw.Location = new System.Drawing.Point(8, 132);
            this.erstellinfoUCt0_LabelRauheitSchw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelRauheitSchw.Name = "erstellinfoUCt0_LabelRauheitSchw";
            this.erstellinfoUCt0_LabelRauheitSchw.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelRauheitSchw.TabIndex = 111;
            this.erstellinfoUCt0_LabelRauheitSchw.Text = "Rauheits-Schwellenwert";
            // 
            // erstellinfoUCt0_TextFliessrau2
            // 
            this.erstellinfoUCt0_TextFliessrau2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextFliessrau2.Location = new System.Drawing.Point(271, 105);
            this.erstellinfoUCt0_TextFliessrau2.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextFliessrau2.Name = "erstellinfoUCt0_TextFliessrau2";
            this.erstellinfoUCt0_TextFliessrau2.ReadOnly = true;
            this.erstellinfoUCt0_TextFliessrau2.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextFliessrau2.TabIndex = 110;
            // 
            // erstellinfoUCt0_LabelFliessrauigkeit2
            // 
            this.erstellinfoUCt0_LabelFliessrauigkeit2.Location = new System.Drawing.Point(8, 108);
            this.erstellinfoUCt0_LabelFliessrauigkeit2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelFliessrauigkeit2.Name = "erstellinfoUCt0_LabelFliessrauigkeit2";
            this.erstellinfoUCt0_LabelFliessrauigkeit2.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelFliessrauigkeit2.TabIndex = 109;
            this.erstellinfoUCt0_LabelFliessrauigkeit2.Text = "Fließrauheit2";
            // 
            // erstellinfoUCt2_LabelBeregnung
            // 
            this.erstellinfoUCt2_LabelBeregnung.Location = new System.Drawing.Point(8, 437);
            this.erstellinfoUCt2_LabelBeregnung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt2_LabelBeregnung.Name = "erstellinfoUCt2_LabelBeregnung";
            this.erstellinfoUCt2_LabelBeregnung.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt2_LabelBeregnung.TabIndex = 108;
            this.erstellinfoUCt2_LabelBeregnung.Text = "Abflussbeiwert";
            // 
            // erstellinfoUCt2_TextBeregnung
            // 
            this.erstellinfoUCt2_TextBeregnung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt2_TextBeregnung.Location = new System.Drawing.Point(271, 433);
            this.erstellinfoUCt2_TextBeregnung.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt2_TextBeregnung.Name = "erstellinfoUCt2_TextBeregnung";
            this.erstellinfoUCt2_TextBeregnung.ReadOnly = true;
            this.erstellinfoUCt2_TextBeregnung.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt2_TextBeregnung.TabIndex = 107;
            // 
            // erstellinfoUCt2_TextHydrograph
            // 
            this.erstellinfoUCt2_TextHydrograph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt2_TextHydrograph.Location = new System.Drawing.Point(271, 455);
            this.erstellinfoUCt2_TextHydrograph.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt2_TextHydrograph.Name = "erstellinfoUCt2_TextHydrograph";
            this.erstellinfoUCt2_TextHydrograph.ReadOnly = true;
            this.erstellinfoUCt2_TextHydrograph.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt2_TextHydrograph.TabIndex = 100;
            // 
            // erstellinfoUCt2_LabelHydrograph
            // 
            this.erstellinfoUCt2_LabelHydrograph.Location = new System.Drawing.Point(8, 458);
            this.erstellinfoUCt2_LabelHydrograph.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt2_LabelHydrograph.Name = "erstellinfoUCt2_LabelHydrograph";
            this.erstellinfoUCt2_LabelHydrograph.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt2_LabelHydrograph.TabIndex = 96;
            this.erstellinfoUCt2_LabelHydrograph.Text = "Beregnungsganglinien";
            // 
            // erstellinfoUCt1_TextKooFile
            // 
            this.erstellinfoUCt1_TextKooFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt1_TextKooFile.Location = new System.Drawing.Point(271, 386);
            this.erstellinfoUCt1_TextKooFile.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt1_TextKooFile.Name = "erstellinfoUCt1_TextKooFile";
            this.erstellinfoUCt1_TextKooFile.ReadOnly = true;
            this.erstellinfoUCt1_TextKooFile.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt1_TextKooFile.TabIndex = 92;
            // 
            // erstellinfoUCt1_LabelKooFile
            // 
            this.erstellinfoUCt1_LabelKooFile.Location = new System.Drawing.Point(8, 388);
            this.erstellinfoUCt1_LabelKooFile.Name = "erstellinfoUCt1_LabelKooFile";
            this.erstellinfoUCt1_LabelKooFile.Size = new System.Drawing.Size(255, 18);
            this.erstellinfoUCt1_LabelKooFile.TabIndex = 91;
            this.erstellinfoUCt1_LabelKooFile.Text = "Koordinaten";
            // 
            // erstellinfoUCt1_TextHydrograph
            // 
            this.erstellinfoUCt1_TextHydrograph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt1_TextHydrograph.Location = new System.Drawing.Point(271, 363);
            this.erstellinfoUCt1_TextHydrograph.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt1_TextHydrograph.Name = "erstellinfoUCt1_TextHydrograph";
            this.erstellinfoUCt1_TextHydrograph.ReadOnly = true;
            this.erstellinfoUCt1_TextHydrograph.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt1_TextHydrograph.TabIndex = 84;
            // 
            // erstellinfoUCt1_LabelHydrograph
            // 
            this.erstellinfoUCt1_LabelHydrograph.Location = new System.Drawing.Point(8, 367);
            this.erstellinfoUCt1_LabelHydrograph.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt1_LabelHydrograph.Name = "erstellinfoUCt1_LabelHydrograph";
            this.erstellinfoUCt1_LabelHydrograph.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt1_LabelHydrograph.TabIndex = 80;
            this.erstellinfoUCt1_LabelHydrograph.Text = "Zuflussganglinien";
            // 
            // erstellinfoUCt0_LabelModifikationsdatei
            // 
            this.erstellinfoUCt0_LabelModifikationsdatei.Location = new System.Drawing.Point(8, 320);
            this.erstellinfoUCt0_LabelModifikationsdatei.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelModifikationsdatei.Name = "erstellinfoUCt0_LabelModifikationsdatei";
            this.erstellinfoUCt0_LabelModifikationsdatei.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelModifikationsdatei.TabIndex = 71;
            this.erstellinfoUCt0_LabelModifikationsdatei.Text = "Wasserstand Modifikationsdatei";
            // 
            // erstellinfoUCt0_TextContinueRelativeH
            // 
            this.erstellinfoUCt0_TextContinueRelativeH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextContinueRelativeH.Location = new System.Drawing.Point(271, 245);
            this.erstellinfoUCt0_TextContinueRelativeH.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextContinueRelativeH.Name = "erstellinfoUCt0_TextContinueRelativeH";
            this.erstellinfoUCt0_TextContinueRelativeH.ReadOnly = true;
            this.erstellinfoUCt0_TextContinueRelativeH.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextContinueRelativeH.TabIndex = 75;
            // 
            // erstellinfoUCt0_TextContinuedFrom
            // 
            this.erstellinfoUCt0_TextContinuedFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextContinuedFrom.Location = new System.Drawing.Point(271, 222);
            this.erstellinfoUCt0_TextContinuedFrom.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextContinuedFrom.Name = "erstellinfoUCt0_TextContinuedFrom";
            this.erstellinfoUCt0_TextContinuedFrom.ReadOnly = true;
            this.erstellinfoUCt0_TextContinuedFrom.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextContinuedFrom.TabIndex = 76;
            // 
            // erstellinfoUCt0_TextModDat
            // 
            this.erstellinfoUCt0_TextModDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextModDat.Location = new System.Drawing.Point(271, 318);
            this.erstellinfoUCt0_TextModDat.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextModDat.Name = "erstellinfoUCt0_TextModDat";
            this.erstellinfoUCt0_TextModDat.ReadOnly = true;
            this.erstellinfoUCt0_TextModDat.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextModDat.TabIndex = 72;
            // 
            // erstellinfoUCt0_TextFliessrau
            // 
            this.erstellinfoUCt0_TextFliessrau.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextFliessrau.Location = new System.Drawing.Point(271, 81);
            this.erstellinfoUCt0_TextFliessrau.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextFliessrau.Name = "erstellinfoUCt0_TextFliessrau";
            this.erstellinfoUCt0_TextFliessrau.ReadOnly = true;
            this.erstellinfoUCt0_TextFliessrau.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextFliessrau.TabIndex = 70;
            // 
            // erstellinfoUCt0_TextGewaesser
            // 
            this.erstellinfoUCt0_TextGewaesser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextGewaesser.Location = new System.Drawing.Point(271, 294);
            this.erstellinfoUCt0_TextGewaesser.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextGewaesser.Name = "erstellinfoUCt0_TextGewaesser";
            this.erstellinfoUCt0_TextGewaesser.ReadOnly = true;
            this.erstellinfoUCt0_TextGewaesser.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextGewaesser.TabIndex = 68;
            // 
            // erstellinfoUCt0_TextGelModelHUnits
            // 
            this.erstellinfoUCt0_TextGelModelHUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextGelModelHUnits.Location = new System.Drawing.Point(271, 60);
            this.erstellinfoUCt0_TextGelModelHUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_TextGelModelHUnits.Name = "erstellinfoUCt0_TextGelModelHUnits";
            this.erstellinfoUCt0_TextGelModelHUnits.Size = new System.Drawing.Size(247, 22);
            this.erstellinfoUCt0_TextGelModelHUnits.TabIndex = 65;
            // 
            // erstellinfoUCt0_TextGelaendeModell
            // 
            this.erstellinfoUCt0_TextGelaendeModell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextGelaendeModell.Location = new System.Drawing.Point(271, 39);
            this.erstellinfoUCt0_TextGelaendeModell.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.erstellinfoUCt0_TextGelaendeModell.Name = "erstellinfoUCt0_TextGelaendeModell";
            this.erstellinfoUCt0_TextGelaendeModell.ReadOnly = true;
            this.erstellinfoUCt0_TextGelaendeModell.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextGelaendeModell.TabIndex = 67;
            // 
            // erstellinfoUCt0_TextCalcMod
            // 
            this.erstellinfoUCt0_TextCalcMod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfoUCt0_TextCalcMod.Location = new System.Drawing.Point(271, 18);
            this.erstellinfoUCt0_TextCalcMod.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfoUCt0_TextCalcMod.Name = "erstellinfoUCt0_TextCalcMod";
            this.erstellinfoUCt0_TextCalcMod.ReadOnly = true;
            this.erstellinfoUCt0_TextCalcMod.Size = new System.Drawing.Size(247, 23);
            this.erstellinfoUCt0_TextCalcMod.TabIndex = 62;
            // 
            // erstellinfoUCt0_LabelContinueRelativeH
            // 
            this.erstellinfoUCt0_LabelContinueRelativeH.Location = new System.Drawing.Point(8, 242);
            this.erstellinfoUCt0_LabelContinueRelativeH.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelContinueRelativeH.Name = "erstellinfoUCt0_LabelContinueRelativeH";
            this.erstellinfoUCt0_LabelContinueRelativeH.Size = new System.Drawing.Size(255, 34);
            this.erstellinfoUCt0_LabelContinueRelativeH.TabIndex = 74;
            this.erstellinfoUCt0_LabelContinueRelativeH.Text = "Relative Höhen in Weiterrechnen-Raster";
            // 
            // erstellinfoUCt0_LabelContinuedFrom
            // 
            this.erstellinfoUCt0_LabelContinuedFrom.Location = new System.Drawing.Point(8, 225);
            this.erstellinfoUCt0_LabelContinuedFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelContinuedFrom.Name = "erstellinfoUCt0_LabelContinuedFrom";
            this.erstellinfoUCt0_LabelContinuedFrom.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelContinuedFrom.TabIndex = 73;
            this.erstellinfoUCt0_LabelContinuedFrom.Text = "Weitergerechnet von";
            // 
            // erstellinfoUCt0_LabelFliessrauigkeit
            // 
            this.erstellinfoUCt0_LabelFliessrauigkeit.Location = new System.Drawing.Point(8, 84);
            this.erstellinfoUCt0_LabelFliessrauigkeit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelFliessrauigkeit.Name = "erstellinfoUCt0_LabelFliessrauigkeit";
            this.erstellinfoUCt0_LabelFliessrauigkeit.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelFliessrauigkeit.TabIndex = 69;
            this.erstellinfoUCt0_LabelFliessrauigkeit.Text = "Fließrauheit";
            // 
            // erstellinfoUCt0_LabelGewaesser
            // 
            this.erstellinfoUCt0_LabelGewaesser.Location = new System.Drawing.Point(8, 298);
            this.erstellinfoUCt0_LabelGewaesser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelGewaesser.Name = "erstellinfoUCt0_LabelGewaesser";
            this.erstellinfoUCt0_LabelGewaesser.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelGewaesser.TabIndex = 64;
            this.erstellinfoUCt0_LabelGewaesser.Text = "Gewässer";
            // 
            // erstellinfoUCt0_LabelHUnits
            // 
            this.erstellinfoUCt0_LabelHUnits.Location = new System.Drawing.Point(8, 63);
            this.erstellinfoUCt0_LabelHUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelHUnits.Name = "erstellinfoUCt0_LabelHUnits";
            this.erstellinfoUCt0_LabelHUnits.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelHUnits.TabIndex = 63;
            this.erstellinfoUCt0_LabelHUnits.Text = "Höheneinheit";
            // 
            // erstellinfoUCt0_LabelGelaendeModell
            // 
            this.erstellinfoUCt0_LabelGelaendeModell.Location = new System.Drawing.Point(8, 42);
            this.erstellinfoUCt0_LabelGelaendeModell.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelGelaendeModell.Name = "erstellinfoUCt0_LabelGelaendeModell";
            this.erstellinfoUCt0_LabelGelaendeModell.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelGelaendeModell.TabIndex = 66;
            this.erstellinfoUCt0_LabelGelaendeModell.Text = "Geländemodell";
            // 
            // erstellinfoUCt0_LabelCalcModus
            // 
            this.erstellinfoUCt0_LabelCalcModus.Location = new System.Drawing.Point(8, 21);
            this.erstellinfoUCt0_LabelCalcModus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfoUCt0_LabelCalcModus.Name = "erstellinfoUCt0_LabelCalcModus";
            this.erstellinfoUCt0_LabelCalcModus.Size = new System.Drawing.Size(255, 17);
            this.erstellinfoUCt0_LabelCalcModus.TabIndex = 61;
            this.erstellinfoUCt0_LabelCalcModus.Text = "Berechnungsmodus";
            // 
            // erstellinfo_GroupBoxAusgabe
            // 
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_lblFliessRichtGeschw);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_lblMaxExchangeVol);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_lblBerechnungDauer);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_lblSaveIntervall);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_lblAngabeAbsHWerte);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_lblNameOutputGrid);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_lblTmpDir);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_TextFliessRichtGeschw);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_TextMaxExchangeVol);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_TextBerDauer);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_TextSaveIntervall);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_TextAbsHWerte);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_TextOutGrid);
            this.erstellinfo_GroupBoxAusgabe.Controls.Add(this.erstellinfo_TextTmpDir);
            this.erstellinfo_GroupBoxAusgabe.Location = new System.Drawing.Point(543, 137);
            this.erstellinfo_GroupBoxAusgabe.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxAusgabe.Name = "erstellinfo_GroupBoxAusgabe";
            this.erstellinfo_GroupBoxAusgabe.Padding = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxAusgabe.Size = new System.Drawing.Size(500, 186);
            this.erstellinfo_GroupBoxAusgabe.TabIndex = 1;
            this.erstellinfo_GroupBoxAusgabe.TabStop = false;
            this.erstellinfo_GroupBoxAusgabe.Text = "Ausgabe";
            // 
            // erstellinfo_lblFliessRichtGeschw
            // 
            this.erstellinfo_lblFliessRichtGeschw.Location = new System.Drawing.Point(9, 156);
            this.erstellinfo_lblFliessRichtGeschw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblFliessRichtGeschw.Name = "erstellinfo_lblFliessRichtGeschw";
            this.erstellinfo_lblFliessRichtGeschw.Size = new System.Drawing.Size(241, 17);
            this.erstellinfo_lblFliessRichtGeschw.TabIndex = 30;
            this.erstellinfo_lblFliessRichtGeschw.Text = "Fließrichtung und Geschwindigkeit";
            // 
            // erstellinfo_lblMaxExchangeVol
            // 
            this.erstellinfo_lblMaxExchangeVol.Location = new System.Drawing.Point(9, 135);
            this.erstellinfo_lblMaxExchangeVol.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblMaxExchangeVol.Name = "erstellinfo_lblMaxExchangeVol";
            this.erstellinfo_lblMaxExchangeVol.Size = new System.Drawing.Size(241, 17);
            this.erstellinfo_lblMaxExchangeVol.TabIndex = 29;
            this.erstellinfo_lblMaxExchangeVol.Text = "maximale Austauschmenge (Promille)";
            // 
            // erstellinfo_lblBerechnungDauer
            // 
            this.erstellinfo_lblBerechnungDauer.Location = new System.Drawing.Point(9, 114);
            this.erstellinfo_lblBerechnungDauer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblBerechnungDauer.Name = "erstellinfo_lblBerechnungDauer";
            this.erstellinfo_lblBerechnungDauer.Size = new System.Drawing.Size(225, 17);
            this.erstellinfo_lblBerechnungDauer.TabIndex = 28;
            this.erstellinfo_lblBerechnungDauer.Text = "Berechnungdauer";
            // 
            // erstellinfo_lblSaveIntervall
            // 
            this.erstellinfo_lblSaveIntervall.Location = new System.Drawing.Point(9, 94);
            this.erstellinfo_lblSaveIntervall.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblSaveIntervall.Name = "erstellinfo_lblSaveIntervall";
            this.erstellinfo_lblSaveIntervall.Size = new System.Drawing.Size(225, 17);
            this.erstellinfo_lblSaveIntervall.TabIndex = 27;
            this.erstellinfo_lblSaveIntervall.Text = "Speicherintervall";
            // 
            // erstellinfo_lblAngabeAbsHWerte
            // 
            this.erstellinfo_lblAngabeAbsHWerte.Location = new System.Drawing.Point(9, 71);
            this.erstellinfo_lblAngabeAbsHWerte.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblAngabeAbsHWerte.Name = "erstellinfo_lblAngabeAbsHWerte";
            this.erstellinfo_lblAngabeAbsHWerte.Size = new System.Drawing.Size(225, 17);
            this.erstellinfo_lblAngabeAbsHWerte.TabIndex = 26;
            this.erstellinfo_lblAngabeAbsHWerte.Text = "Angabe in abs. Höhenwerten ";
            // 
            // erstellinfo_lblNameOutputGrid
            // 
            this.erstellinfo_lblNameOutputGrid.Location = new System.Drawing.Point(9, 50);
            this.erstellinfo_lblNameOutputGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblNameOutputGrid.Name = "erstellinfo_lblNameOutputGrid";
            this.erstellinfo_lblNameOutputGrid.Size = new System.Drawing.Size(225, 17);
            this.erstellinfo_lblNameOutputGrid.TabIndex = 0;
            this.erstellinfo_lblNameOutputGrid.Text = "Name des Ausgabegrids";
            // 
            // erstellinfo_lblTmpDir
            // 
            this.erstellinfo_lblTmpDir.Location = new System.Drawing.Point(9, 30);
            this.erstellinfo_lblTmpDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblTmpDir.Name = "erstellinfo_lblTmpDir";
            this.erstellinfo_lblTmpDir.Size = new System.Drawing.Size(225, 17);
            this.erstellinfo_lblTmpDir.TabIndex = 0;
            this.erstellinfo_lblTmpDir.Text = "Temp-Verzeichnis";
            // 
            // erstellinfo_TextFliessRichtGeschw
            // 
            this.erstellinfo_TextFliessRichtGeschw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextFliessRichtGeschw.Location = new System.Drawing.Point(259, 153);
            this.erstellinfo_TextFliessRichtGeschw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextFliessRichtGeschw.Name = "erstellinfo_TextFliessRichtGeschw";
            this.erstellinfo_TextFliessRichtGeschw.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextFliessRichtGeschw.TabIndex = 22;
            // 
            // erstellinfo_TextMaxExchangeVol
            // 
            this.erstellinfo_TextMaxExchangeVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextMaxExchangeVol.Location = new System.Drawing.Point(259, 132);
            this.erstellinfo_TextMaxExchangeVol.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextMaxExchangeVol.Name = "erstellinfo_TextMaxExchangeVol";
            this.erstellinfo_TextMaxExchangeVol.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextMaxExchangeVol.TabIndex = 21;
            // 
            // erstellinfo_TextBerDauer
            // 
            this.erstellinfo_TextBerDauer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextBerDauer.Location = new System.Drawing.Point(259, 111);
            this.erstellinfo_TextBerDauer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextBerDauer.Name = "erstellinfo_TextBerDauer";
            this.erstellinfo_TextBerDauer.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextBerDauer.TabIndex = 20;
            // 
            // erstellinfo_TextSaveIntervall
            // 
            this.erstellinfo_TextSaveIntervall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextSaveIntervall.Location = new System.Drawing.Point(259, 90);
            this.erstellinfo_TextSaveIntervall.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextSaveIntervall.Name = "erstellinfo_TextSaveIntervall";
            this.erstellinfo_TextSaveIntervall.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextSaveIntervall.TabIndex = 19;
            // 
            // erstellinfo_TextAbsHWerte
            // 
            this.erstellinfo_TextAbsHWerte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextAbsHWerte.Location = new System.Drawing.Point(259, 69);
            this.erstellinfo_TextAbsHWerte.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextAbsHWerte.Name = "erstellinfo_TextAbsHWerte";
            this.erstellinfo_TextAbsHWerte.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextAbsHWerte.TabIndex = 18;
            // 
            // erstellinfo_TextOutGrid
            // 
            this.erstellinfo_TextOutGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextOutGrid.Location = new System.Drawing.Point(259, 48);
            this.erstellinfo_TextOutGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextOutGrid.Name = "erstellinfo_TextOutGrid";
            this.erstellinfo_TextOutGrid.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextOutGrid.TabIndex = 17;
            // 
            // erstellinfo_TextTmpDir
            // 
            this.erstellinfo_TextTmpDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextTmpDir.Location = new System.Drawing.Point(259, 27);
            this.erstellinfo_TextTmpDir.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextTmpDir.Name = "erstellinfo_TextTmpDir";
            this.erstellinfo_TextTmpDir.ReadOnly = true;
            this.erstellinfo_TextTmpDir.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextTmpDir.TabIndex = 16;
            // 
            // erstellinfo_GroupBoxRasterstatus
            // 
            this.erstellinfo_GroupBoxRasterstatus.Controls.Add(this.erstellinfo_TextSDauerGrid);
            this.erstellinfo_GroupBoxRasterstatus.Controls.Add(this.erstellinfo_TextLfNrGrid);
            this.erstellinfo_GroupBoxRasterstatus.Controls.Add(this.erstellinfo_TextCreationDate);
            this.erstellinfo_GroupBoxRasterstatus.Controls.Add(this.erstellinfo_lblSimulDauerGrid);
            this.erstellinfo_GroupBoxRasterstatus.Controls.Add(this.erstellinfo_lblLaufendeNrGrid);
            this.erstellinfo_GroupBoxRasterstatus.Controls.Add(this.erstellinfo_lblCreationDate);
            this.erstellinfo_GroupBoxRasterstatus.Location = new System.Drawing.Point(544, 330);
            this.erstellinfo_GroupBoxRasterstatus.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxRasterstatus.Name = "erstellinfo_GroupBoxRasterstatus";
            this.erstellinfo_GroupBoxRasterstatus.Padding = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxRasterstatus.Size = new System.Drawing.Size(500, 110);
            this.erstellinfo_GroupBoxRasterstatus.TabIndex = 2;
            this.erstellinfo_GroupBoxRasterstatus.TabStop = false;
            this.erstellinfo_GroupBoxRasterstatus.Text = "Rasterstatus";
            // 
            // erstellinfo_TextSDauerGrid
            // 
            this.erstellinfo_TextSDauerGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextSDauerGrid.Location = new System.Drawing.Point(259, 76);
            this.erstellinfo_TextSDauerGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextSDauerGrid.Name = "erstellinfo_TextSDauerGrid";
            this.erstellinfo_TextSDauerGrid.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextSDauerGrid.TabIndex = 27;
            // 
            // erstellinfo_TextLfNrGrid
            // 
            this.erstellinfo_TextLfNrGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextLfNrGrid.Location = new System.Drawing.Point(259, 55);
            this.erstellinfo_TextLfNrGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextLfNrGrid.Name = "erstellinfo_TextLfNrGrid";
            this.erstellinfo_TextLfNrGrid.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextLfNrGrid.TabIndex = 26;
            // 
            // erstellinfo_TextCreationDate
            // 
            this.erstellinfo_TextCreationDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.erstellinfo_TextCreationDate.Location = new System.Drawing.Point(259, 34);
            this.erstellinfo_TextCreationDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_TextCreationDate.Name = "erstellinfo_TextCreationDate";
            this.erstellinfo_TextCreationDate.Size = new System.Drawing.Size(233, 22);
            this.erstellinfo_TextCreationDate.TabIndex = 25;
            // 
            // erstellinfo_lblSimulDauerGrid
            // 
            this.erstellinfo_lblSimulDauerGrid.Location = new System.Drawing.Point(8, 78);
            this.erstellinfo_lblSimulDauerGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblSimulDauerGrid.Name = "erstellinfo_lblSimulDauerGrid";
            this.erstellinfo_lblSimulDauerGrid.Size = new System.Drawing.Size(243, 21);
            this.erstellinfo_lblSimulDauerGrid.TabIndex = 44;
            this.erstellinfo_lblSimulDauerGrid.Text = "Simulationsdauer für dieses Grids";
            // 
            // erstellinfo_lblLaufendeNrGrid
            // 
            this.erstellinfo_lblLaufendeNrGrid.Location = new System.Drawing.Point(8, 57);
            this.erstellinfo_lblLaufendeNrGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblLaufendeNrGrid.Name = "erstellinfo_lblLaufendeNrGrid";
            this.erstellinfo_lblLaufendeNrGrid.Size = new System.Drawing.Size(243, 17);
            this.erstellinfo_lblLaufendeNrGrid.TabIndex = 43;
            this.erstellinfo_lblLaufendeNrGrid.Text = "Laufende Nummer dieses Grids";
            // 
            // erstellinfo_lblCreationDate
            // 
            this.erstellinfo_lblCreationDate.Location = new System.Drawing.Point(8, 36);
            this.erstellinfo_lblCreationDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_lblCreationDate.Name = "erstellinfo_lblCreationDate";
            this.erstellinfo_lblCreationDate.Size = new System.Drawing.Size(205, 17);
            this.erstellinfo_lblCreationDate.TabIndex = 42;
            this.erstellinfo_lblCreationDate.Text = "Erstelldatum";
            // 
            // erstellinfo_GroupBoxMetadaten
            // 
            this.erstellinfo_GroupBoxMetadaten.Controls.Add(this.erstellinfo_LabelComment);
            this.erstellinfo_GroupBoxMetadaten.Controls.Add(this.erstellinfo_TextBoxComment);
            this.erstellinfo_GroupBoxMetadaten.Controls.Add(this.erstellinfo_TextBoxAutor);
            this.erstellinfo_GroupBoxMetadaten.Controls.Add(this.erstellinfo_LabelAuthor);
            this.erstellinfo_GroupBoxMetadaten.Location = new System.Drawing.Point(544, 14);
            this.erstellinfo_GroupBoxMetadaten.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxMetadaten.Name = "erstellinfo_GroupBoxMetadaten";
            this.erstellinfo_GroupBoxMetadaten.Padding = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxMetadaten.Size = new System.Drawing.Size(499, 117);
            this.erstellinfo_GroupBoxMetadaten.TabIndex = 3;
            this.erstellinfo_GroupBoxMetadaten.TabStop = false;
            this.erstellinfo_GroupBoxMetadaten.Text = "Metadaten";
            // 
            // erstellinfo_LabelComment
            // 
            this.erstellinfo_LabelComment.AutoSize = true;
            this.erstellinfo_LabelComment.Location = new System.Drawing.Point(9, 58);
            this.erstellinfo_LabelComment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_LabelComment.Name = "erstellinfo_LabelComment";
            this.erstellinfo_LabelComment.Size = new System.Drawing.Size(80, 17);
            this.erstellinfo_LabelComment.TabIndex = 3;
            this.erstellinfo_LabelComment.Text = "Kommentar";
            // 
            // erstellinfo_TextBoxComment
            // 
            this.erstellinfo_TextBoxComment.Location = new System.Drawing.Point(187, 50);
            this.erstellinfo_TextBoxComment.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextBoxComment.Name = "erstellinfo_TextBoxComment";
            this.erstellinfo_TextBoxComment.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.erstellinfo_TextBoxComment.Size = new System.Drawing.Size(329, 54);
            this.erstellinfo_TextBoxComment.TabIndex = 2;
            this.erstellinfo_TextBoxComment.Text = "";
            // 
            // erstellinfo_TextBoxAutor
            // 
            this.erstellinfo_TextBoxAutor.Location = new System.Drawing.Point(187, 20);
            this.erstellinfo_TextBoxAutor.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_TextBoxAutor.Name = "erstellinfo_TextBoxAutor";
            this.erstellinfo_TextBoxAutor.Size = new System.Drawing.Size(329, 22);
            this.erstellinfo_TextBoxAutor.TabIndex = 1;
            // 
            // erstellinfo_LabelAuthor
            // 
            this.erstellinfo_LabelAuthor.AutoSize = true;
            this.erstellinfo_LabelAuthor.Location = new System.Drawing.Point(9, 25);
            this.erstellinfo_LabelAuthor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.erstellinfo_LabelAuthor.Name = "erstellinfo_LabelAuthor";
            this.erstellinfo_LabelAuthor.Size = new System.Drawing.Size(42, 17);
            this.erstellinfo_LabelAuthor.TabIndex = 0;
            this.erstellinfo_LabelAuthor.Text = "Autor";
            // 
            // erstellinfo_GroupBoxSelektion
            // 
            this.erstellinfo_GroupBoxSelektion.Controls.Add(this.erstellinfo_BtnWeiterRechnen);
            this.erstellinfo_GroupBoxSelektion.Controls.Add(this.erstellinfo_BtnOK);
            this.erstellinfo_GroupBoxSelektion.Controls.Add(this.erstellinfo_ComboBoxSelektion);
            this.erstellinfo_GroupBoxSelektion.Location = new System.Drawing.Point(544, 443);
            this.erstellinfo_GroupBoxSelektion.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxSelektion.Name = "erstellinfo_GroupBoxSelektion";
            this.erstellinfo_GroupBoxSelektion.Padding = new System.Windows.Forms.Padding(4);
            this.erstellinfo_GroupBoxSelektion.Size = new System.Drawing.Size(499, 113);
            this.erstellinfo_GroupBoxSelektion.TabIndex = 4;
            this.erstellinfo_GroupBoxSelektion.TabStop = false;
            this.erstellinfo_GroupBoxSelektion.Text = "Selektion";
            // 
            // erstellinfo_BtnWeiterRechnen
            // 
            this.erstellinfo_BtnWeiterRechnen.Enabled = false;
            this.erstellinfo_BtnWeiterRechnen.Location = new System.Drawing.Point(249, 68);
            this.erstellinfo_BtnWeiterRechnen.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_BtnWeiterRechnen.Name = "erstellinfo_BtnWeiterRechnen";
            this.erstellinfo_BtnWeiterRechnen.Size = new System.Drawing.Size(191, 34);
            this.erstellinfo_BtnWeiterRechnen.TabIndex = 4;
            this.erstellinfo_BtnWeiterRechnen.Text = "weiter rechnen";
            this.erstellinfo_BtnWeiterRechnen.UseVisualStyleBackColor = true;
            this.erstellinfo_BtnWeiterRechnen.Click += new System.EventHandler(this.erstellinfo_BtnWeiterRechnen_Click);
            // 
            // erstellinfo_BtnOK
            // 
            this.erstellinfo_BtnOK.Location = new System.Drawing.Point(52, 68);
            this.erstellinfo_BtnOK.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_BtnOK.Name = "erstellinfo_BtnOK";
            this.erstellinfo_BtnOK.Size = new System.Drawing.Size(184, 34);
            this.erstellinfo_BtnOK.TabIndex = 4;
            this.erstellinfo_BtnOK.Text = "Fenster schließen";
            this.erstellinfo_BtnOK.UseVisualStyleBackColor = true;
            this.erstellinfo_BtnOK.Click += new System.EventHandler(this.erstellinfo_BtnOK_Click);
            // 
            // erstellinfo_ComboBoxSelektion
            // 
            this.erstellinfo_ComboBoxSelektion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.erstellinfo_ComboBoxSelektion.FormattingEnabled = true;
            this.erstellinfo_ComboBoxSelektion.Location = new System.Drawing.Point(32, 32);
            this.erstellinfo_ComboBoxSelektion.Margin = new System.Windows.Forms.Padding(4);
            this.erstellinfo_ComboBoxSelektion.MIndex = 0;
            this.erstellinfo_ComboBoxSelektion.Name = "erstellinfo_ComboBoxSelektion";
            this.erstellinfo_ComboBoxSelektion.Size = new System.Drawing.Size(431, 23);
            this.erstellinfo_ComboBoxSelektion.TabIndex = 3;
            this.erstellinfo_ComboBoxSelektion.SelectedIndexChanged += new System.EventHandler(this.erstellinfo_ComboBoxSelektion_SelectedIndexChanged);
            // 
            // erstellinfo_ErstellInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1056, 567);
            this.Controls.Add(this.erstellinfo_GroupBoxSelektion);
            this.Controls.Add(this.erstellinfo_GroupBoxMetadaten);
            this.Controls.Add(this.erstellinfo_GroupBoxAusgabe);
            this.Controls.Add(this.erstellinfo_GroupBoxEingabe);
            this.Controls.Add(this.erstellinfo_GroupBoxRasterstatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "erstellinfo_ErstellInfo";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "FloodArea Metadaten";
            this.erstellinfo_GroupBoxEingabe.ResumeLayout(false);
            this.erstellinfo_GroupBoxEingabe.PerformLayout();
            this.erstellinfo_GroupBoxAusgabe.ResumeLayout(false);
            this.erstellinfo_GroupBoxAusgabe.PerformLayout();
            this.erstellinfo_GroupBoxRasterstatus.ResumeLayout(false);
            this.erstellinfo_GroupBoxMetadaten.ResumeLayout(false);
            this.erstellinfo_GroupBoxMetadaten.PerformLayout();
            this.erstellinfo_GroupBoxSelektion.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox erstellinfo_GroupBoxEingabe;
        private System.Windows.Forms.GroupBox erstellinfo_GroupBoxAusgabe;
        private System.Windows.Forms.GroupBox erstellinfo_GroupBoxRasterstatus;
        private System.Windows.Forms.GroupBox erstellinfo_GroupBoxMetadaten;
        private System.Windows.Forms.GroupBox erstellinfo_GroupBoxSelektion;
        private System.Windows.Forms.Button erstellinfo_BtnWeiterRechnen;
        private System.Windows.Forms.Button erstellinfo_BtnOK;
        private GUI.CustomForms.RasterComboBox erstellinfo_ComboBoxSelektion;
        private System.Windows.Forms.Label erstellinfo_TextFliessRichtGeschw;
        private System.Windows.Forms.Label erstellinfo_TextBerDauer;
        private System.Windows.Forms.Label erstellinfo_TextSaveIntervall;
        private System.Windows.Forms.Label erstellinfo_TextAbsHWerte;
        private System.Windows.Forms.Label erstellinfo_TextOutGrid;
        private System.Windows.Forms.TextBox erstellinfo_TextTmpDir;
        private System.Windows.Forms.Label erstellinfo_lblFliessRichtGeschw;
        private System.Windows.Forms.Label erstellinfo_lblMaxExchangeVol;
        private System.Windows.Forms.Label erstellinfo_lblBerechnungDauer;
        private System.Windows.Forms.Label erstellinfo_lblSaveIntervall;
        private System.Windows.Forms.Label erstellinfo_lblAngabeAbsHWerte;
        private System.Windows.Forms.Label erstellinfo_lblNameOutputGrid;
        private System.Windows.Forms.Label erstellinfo_lblTmpDir;
        private System.Windows.Forms.Label erstellinfo_TextSDauerGrid;
        private System.Windows.Forms.Label erstellinfo_TextLfNrGrid;
        private System.Windows.Forms.Label erstellinfo_TextCreationDate;
        private System.Windows.Forms.Label erstellinfo_lblSimulDauerGrid;
        private System.Windows.Forms.Label erstellinfo_lblLaufendeNrGrid;
        private System.Windows.Forms.Label erstellinfo_lblCreationDate;
        private System.Windows.Forms.RichTextBox erstellinfo_TextBoxComment;
        private System.Windows.Forms.TextBox erstellinfo_TextBoxAutor;
        private System.Windows.Forms.TextBox erstellinfo_TextCalcMod;
        private System.Windows.Forms.Label erstellinfo_LabelAuthor;
        private System.Windows.Forms.Label erstellinfo_LabelComment;
        private System.Windows.Forms.Label erstellinfo_TextMaxExchangeVol; 
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelModifikationsdatei;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextContinueRelativeH;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextContinuedFrom;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextModDat;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextFliessrau;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextGewaesser;
        private System.Windows.Forms.Label erstellinfoUCt0_TextGelModelHUnits;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextGelaendeModell;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextCalcMod;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelContinueRelativeH;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelContinuedFrom;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelFliessrauigkeit;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelGewaesser;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelHUnits;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelGelaendeModell;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelCalcModus;
        private System.Windows.Forms.ToolTip tTipT0;
        private System.Windows.Forms.TextBox erstellinfoUCt1_TextKooFile;
        private System.Windows.Forms.Label erstellinfoUCt1_LabelKooFile;
        private System.Windows.Forms.TextBox erstellinfoUCt1_TextHydrograph;
        private System.Windows.Forms.Label erstellinfoUCt1_LabelHydrograph;
        private System.Windows.Forms.ToolTip tTipT1;
        private System.Windows.Forms.Label erstellinfoUCt2_LabelBeregnung;
        private System.Windows.Forms.TextBox erstellinfoUCt2_TextBeregnung;
        private System.Windows.Forms.TextBox erstellinfoUCt2_TextHydrograph;
        private System.Windows.Forms.Label erstellinfoUCt2_LabelHydrograph;
        private System.Windows.Forms.ToolTip tTipT2;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextFliessrau2;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelFliessrauigkeit2;
        private System.Windows.Forms.TextBox erstellinfoUCt0_TextRauheitSchw;
        private System.Windows.Forms.Label erstellinfoUCt0_LabelRauheitSchw;
        private System.Windows.Forms.TextBox erstellinfo_TextInfiltrationRas;
        private System.Windows.Forms.Label erstellinfo_LabelinfiltraionRas;
        private System.Windows.Forms.TextBox erstellinfo_TextInfiltrationHyd;
        private System.Windows.Forms.Label erstellinfo_LabelinfiltrationHyd;
        private System.Windows.Forms.TextBox erstellinfo_TextKanalnetz;
        private System.Windows.Forms.Label erstellinfo_LabelKanalnetz;
        private System.Windows.Forms.TextBox erstellinfo_TextTeilgebiete;
        private System.Windows.Forms.Label erstellinfo_LabelTeilgebiete;
        private System.Windows.Forms.TextBox erstellinfo_TextWechselzeitpt;
        private System.Windows.Forms.Label erstellinfo_LabelWechselzeitpt;
    }
}
