/*
 * Builds plugin scripts for a game mod from a single form, either by writing a new Python script
 * for a torpedo or by appending or removing a line in a shared list of unaffected ships. The
 * plugin-type radio handlers switch whole groups of inputs on and off, and SaveButton_Click later
 * reads those Enabled flags to tell which mode is active. Every output file lives under a Plugins
 * folder below an install path read from the registry. Numbers written into the scripts go through
 * GetFloatFromValue, so they use a dot as the decimal separator in any culture.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace GravityFX_Plugin_Tool{
/// <summary>
/// This file contains the main form of this program.
/// </summary>
	public class Form1 : System.Windows.Forms.Form{
		#region Vars
		/// <summary>
		/// Enabled only while a torpedo type is chosen; while disabled, textMassValue cannot be
		/// typed into, which is what makes the mass check in SaveButton_Click fail when no type is
		/// selected.
		/// </summary>
		private System.Windows.Forms.GroupBox MassValue;
		private System.Windows.Forms.TextBox textMassValue;
		private System.Windows.Forms.RadioButton radioMassAmount;
		private System.Windows.Forms.RadioButton radioMaxDist;
		private System.Windows.Forms.GroupBox SetLifetime;
		/// <summary>
		/// Enabled only while radioBySecs is the chosen lifetime mode; its value is written as the
		/// Lifetime line of a torpedo plugin.
		/// </summary>
		private System.Windows.Forms.NumericUpDown LifetimeSecs;
		private System.Windows.Forms.RadioButton radioBySecs;
		private System.Windows.Forms.RadioButton radioEndless;
		private System.Windows.Forms.GroupBox SetPluginType;
		private System.Windows.Forms.RadioButton NotToBeAffected;
		private System.Windows.Forms.RadioButton AntiGravTorpedo;
		private System.Windows.Forms.RadioButton GravTorpedo;
		private System.Windows.Forms.GroupBox SetSoundDelay;
		private System.Windows.Forms.NumericUpDown SoundDelaySecs;
		private System.Windows.Forms.GroupBox SetColor;
		private System.Windows.Forms.Button SelectColor;
		/// <summary>
		/// Holds the last chosen color, which SaveButton_Click reads again when writing the plugin
		/// rather than keeping its own copy.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label labelBlue;
		private System.Windows.Forms.Label labelGreen;
		private System.Windows.Forms.Label labelRed;
		private System.Windows.Forms.GroupBox SetShipScript;
		private System.Windows.Forms.TextBox ShipScript;
		private System.Windows.Forms.GroupBox SetTorpModule;
		private System.Windows.Forms.TextBox TorpModule;
		/// <summary>
		/// Ranges from 0 to 1 and is written unchanged as ColorAlpha, unlike the red, green and
		/// blue values, which are written as fractions of 255.
		/// </summary>
		private System.Windows.Forms.NumericUpDown AlphaKey;
		private System.Windows.Forms.Label labelAlpha;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button ExitButton;
		private System.Windows.Forms.Button AboutButton;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// The fourth plugin type: it shares the ship-name input with NotToBeAffected but makes
		/// Save delete the ship's line instead of appending it.
		/// </summary>
		private System.Windows.Forms.RadioButton removeNTBAship;
/// <summary>
/// Required designer variable.
/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Basic Code
/// <summary>
/// Clean up any resources being used.
/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Contained components are released only on an explicit Dispose; on the finalizer path
			// only the base class cleanup runs.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.MassValue = new System.Windows.Forms.GroupBox();
			this.textMassValue = new System.Windows.Forms.TextBox();
			this.radioMassAmount = new System.Windows.Forms.RadioButton();
			this.radioMaxDist = new System.Windows.Forms.RadioButton();
			this.SetLifetime = new System.Windows.Forms.GroupBox();
			this.LifetimeSecs = new System.Windows.Forms.NumericUpDown();
			this.radioBySecs = new System.Windows.Forms.RadioButton();
			this.radioEndless = new System.Windows.Forms.RadioButton();
			this.SetPluginType = new System.Windows.Forms.GroupBox();
			this.NotToBeAffected = new System.Windows.Forms.RadioButton();
			this.AntiGravTorpedo = new System.Windows.Forms.RadioButton();
			this.GravTorpedo = new System.Windows.Forms.RadioButton();
			this.SetSoundDelay = new System.Windows.Forms.GroupBox();
			this.SoundDelaySecs = new System.Windows.Forms.NumericUpDown();
			this.SetColor = new System.Windows.Forms.GroupBox();
			this.AlphaKey = new System.Windows.Forms.NumericUpDown();
			this.labelAlpha = new System.Windows.Forms.Label();
			this.labelBlue = new System.Windows.Forms.Label();
			this.labelGreen = new System.Windows.Forms.Label();
			this.labelRed = new System.Windows.Forms.Label();
			this.SelectColor = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.SetShipScript = new System.Windows.Forms.GroupBox();
			this.ShipScript = new System.Windows.Forms.TextBox();
			this.SetTorpModule = new System.Windows.Forms.GroupBox();
			this.TorpModule = new System.Windows.Forms.TextBox();
			this.SaveButton = new System.Windows.Forms.Button();
			this.ExitButton = new System.Windows.Forms.Button();
			this.AboutButton = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.removeNTBAship = new System.Windows.Forms.RadioButton();
			this.MassValue.SuspendLayout();
			this.SetLifetime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LifetimeSecs)).BeginInit();
			this.SetPluginType.SuspendLayout();
			this.SetSoundDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SoundDelaySecs)).BeginInit();
			this.SetColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AlphaKey)).BeginInit();
			this.SetShipScript.SuspendLayout();
			this.SetTorpModule.SuspendLayout();
			this.SuspendLayout();
			// 
			// MassValue
			// 
			this.MassValue.Controls.Add(this.textMassValue);
			this.MassValue.Controls.Add(this.radioMassAmount);
			this.MassValue.Controls.Add(this.radioMaxDist);
			this.MassValue.Enabled = false;
			this.MassValue.Location = new System.Drawing.Point(12, 68);
			this.MassValue.Name = "MassValue";
			this.MassValue.Size = new System.Drawing.Size(383, 66);
			this.MassValue.TabIndex = 5;
			this.MassValue.TabStop = false;
			this.MassValue.Text = "Set Mass";
			// 
			// textMassValue
			// 
			this.helpProvider1.SetHelpString(this.textMassValue, "Set the mass value here, altho this is to write text, you must type NUMBERS here." +
        " like integers (1, 2, 3), floats (1.2, 3.7) or exponentials (3.45e+017).");
			this.textMassValue.Location = new System.Drawing.Point(155, 29);
			this.textMassValue.Name = "textMassValue";
			this.helpProvider1.SetShowHelp(this.textMassValue, true);
			this.textMassValue.Size = new System.Drawing.Size(201, 20);
			this.textMassValue.TabIndex = 4;
			// 
			// radioMassAmount
			// 
			this.radioMassAmount.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioMassAmount, "Select this to set the mass value as itself. Normally is a exponential number, I " +
        "advice you to use the Max Distance instead, if you do not know the desired mass " +
        "value, in kilograms.");
			this.radioMassAmount.Location = new System.Drawing.Point(15, 19);
			this.radioMassAmount.Name = "radioMassAmount";
			this.helpProvider1.SetShowHelp(this.radioMassAmount, true);
			this.radioMassAmount.Size = new System.Drawing.Size(104, 17);
			this.radioMassAmount.TabIndex = 2;
			this.radioMassAmount.Text = "By Mass Amount";
			this.radioMassAmount.UseVisualStyleBackColor = true;
			// 
			// radioMaxDist
			// 
			this.radioMaxDist.AutoSize = true;
			this.radioMaxDist.Checked = true;
			this.helpProvider1.SetHelpString(this.radioMaxDist, "Select this to set the mass value as the required mass to have a maximum distance" +
        " of the given number. It is a number expressed in Kilometers.");
			this.radioMaxDist.Location = new System.Drawing.Point(15, 42);
			this.radioMaxDist.Name = "radioMaxDist";
			this.helpProvider1.SetShowHelp(this.radioMaxDist, true);
			this.radioMaxDist.Size = new System.Drawing.Size(105, 17);
			this.radioMaxDist.TabIndex = 3;
			this.radioMaxDist.TabStop = true;
			this.radioMaxDist.Text = "By Max Distance";
			this.radioMaxDist.UseVisualStyleBackColor = true;
			// 
			// SetLifetime
			// 
			this.SetLifetime.Controls.Add(this.LifetimeSecs);
			this.SetLifetime.Controls.Add(this.radioBySecs);
			this.SetLifetime.Controls.Add(this.radioEndless);
			this.SetLifetime.Enabled = false;
			this.SetLifetime.Location = new System.Drawing.Point(12, 140);
			this.SetLifetime.Name = "SetLifetime";
			this.SetLifetime.Size = new System.Drawing.Size(383, 44);
			this.SetLifetime.TabIndex = 6;
			this.SetLifetime.TabStop = false;
			this.SetLifetime.Text = "Set Lifetime";
			// 
			// LifetimeSecs
			// 
			this.LifetimeSecs.DecimalPlaces = 5;
			this.LifetimeSecs.Enabled = false;
			this.helpProvider1.SetHelpString(this.LifetimeSecs, "In here you select the lifetime, that is the amount of seconds that the gravity w" +
        "ell will last.");
			this.LifetimeSecs.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.LifetimeSecs.Location = new System.Drawing.Point(194, 17);
			this.LifetimeSecs.Maximum = new decimal(new int[] {
            31536000,
            0,
            0,
            0});
			this.LifetimeSecs.Name = "LifetimeSecs";
			this.helpProvider1.SetShowHelp(this.LifetimeSecs, true);
			this.LifetimeSecs.Size = new System.Drawing.Size(162, 20);
			this.LifetimeSecs.TabIndex = 2;
			// 
			// radioBySecs
			// 
			this.radioBySecs.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioBySecs, "Select this to set the lifetime of the gravity well as a number, in seconds.");
			this.radioBySecs.Location = new System.Drawing.Point(75, 20);
			this.radioBySecs.Name = "radioBySecs";
			this.helpProvider1.SetShowHelp(this.radioBySecs, true);
			this.radioBySecs.Size = new System.Drawing.Size(85, 17);
			this.radioBySecs.TabIndex = 1;
			this.radioBySecs.Text = "By Seconds:";
			this.radioBySecs.UseVisualStyleBackColor = true;
			this.radioBySecs.CheckedChanged += new System.EventHandler(this.radioBySecs_CheckedChanged);
			// 
			// radioEndless
			// 
			this.radioEndless.AutoSize = true;
			this.radioEndless.Checked = true;
			this.helpProvider1.SetHelpString(this.radioEndless, "Select this to make the gravity well lasts forever. Until the game you\'re playing" +
        " finishes and you start a new one (set change or player set happened)");
			this.radioEndless.Location = new System.Drawing.Point(7, 20);
			this.radioEndless.Name = "radioEndless";
			this.helpProvider1.SetShowHelp(this.radioEndless, true);
			this.radioEndless.Size = new System.Drawing.Size(62, 17);
			this.radioEndless.TabIndex = 0;
			this.radioEndless.TabStop = true;
			this.radioEndless.Text = "Endless";
			this.radioEndless.UseVisualStyleBackColor = true;
			this.radioEndless.CheckedChanged += new System.EventHandler(this.radioEndless_CheckedChanged);
			// 
			// SetPluginType
			// 
			this.SetPluginType.Controls.Add(this.removeNTBAship);
			this.SetPluginType.Controls.Add(this.NotToBeAffected);
			this.SetPluginType.Controls.Add(this.AntiGravTorpedo);
			this.SetPluginType.Controls.Add(this.GravTorpedo);
			this.SetPluginType.Location = new System.Drawing.Point(12, 3);
			this.SetPluginType.Name = "SetPluginType";
			this.SetPluginType.Size = new System.Drawing.Size(608, 58);
			this.SetPluginType.TabIndex = 7;
			this.SetPluginType.TabStop = false;
			this.SetPluginType.Text = "Set Plugin Type";
			// 
			// NotToBeAffected
			// 
			this.NotToBeAffected.AutoSize = true;
			this.helpProvider1.SetHelpString(this.NotToBeAffected, "Select this to make a plugin that will make the specified ship to NOT be affecte" +
        "d by any kind of gravity.");
			this.NotToBeAffected.Location = new System.Drawing.Point(9, 19);
			this.NotToBeAffected.Name = "NotToBeAffected";
			this.helpProvider1.SetShowHelp(this.NotToBeAffected, true);
			this.NotToBeAffected.Size = new System.Drawing.Size(151, 17);
			this.NotToBeAffected.TabIndex = 4;
			this.NotToBeAffected.TabStop = true;
			this.NotToBeAffected.Text = "Not To Be Affected (SHIP)";
			this.NotToBeAffected.UseVisualStyleBackColor = true;
			this.NotToBeAffected.CheckedChanged += new System.EventHandler(this.NotToBeAffected_CheckedChanged);
			// 
			// AntiGravTorpedo
			// 
			this.AntiGravTorpedo.AutoSize = true;
			this.helpProvider1.SetHelpString(this.AntiGravTorpedo, "Select this to make a plugin that will make the specified torpedo to create a an" +
        "ti gravity well upon impact.");
			this.AntiGravTorpedo.Location = new System.Drawing.Point(416, 19);
			this.AntiGravTorpedo.Name = "AntiGravTorpedo";
			this.helpProvider1.SetShowHelp(this.AntiGravTorpedo, true);
			this.AntiGravTorpedo.Size = new System.Drawing.Size(165, 17);
			this.AntiGravTorpedo.TabIndex = 3;
			this.AntiGravTorpedo.TabStop = true;
			this.AntiGravTorpedo.Text = "Anti Gravity Well (TORPEDO)";
			this.AntiGravTorpedo.UseVisualStyleBackColor = true;
			this.AntiGravTorpedo.CheckedChanged += new System.EventHandler(this.AntiGravTorpedo_CheckedChanged);
			// 
			// GravTorpedo
			// 
			this.GravTorpedo.AutoSize = true;
			this.helpProvider1.SetHelpString(this.GravTorpedo, "Select this to make a plugin that will make the specified torpedo to create a gr" +
        "avity well upon impact.");
			this.GravTorpedo.Location = new System.Drawing.Point(212, 19);
			this.GravTorpedo.Name = "GravTorpedo";
			this.helpProvider1.SetShowHelp(this.GravTorpedo, true);
			this.GravTorpedo.Size = new System.Drawing.Size(144, 17);
			this.GravTorpedo.TabIndex = 2;
			this.GravTorpedo.TabStop = true;
			this.GravTorpedo.Text = "Gravity Well (TORPEDO)";
			this.GravTorpedo.UseVisualStyleBackColor = true;
			this.GravTorpedo.CheckedChanged += new System.EventHandler(this.GravTorpedo_CheckedChanged);
			// 
			// SetSoundDelay
			// 
			this.SetSoundDelay.Controls.Add(this.SoundDelaySecs);
			this.SetSoundDelay.Enabled = false;
			this.SetSoundDelay.Location = new System.Drawing.Point(12, 190);
			this.SetSoundDelay.Name = "SetSoundDelay";
			this.SetSoundDelay.Size = new System.Drawing.Size(383, 44);
			this.SetSoundDelay.TabIndex = 8;
			this.SetSoundDelay.TabStop = false;
			this.SetSoundDelay.Text = "Set Sound Delay";
			// 
			// SoundDelaySecs
			// 
			this.SoundDelaySecs.DecimalPlaces = 5;
			this.helpProvider1.SetHelpString(this.SoundDelaySecs, resources.GetString("SoundDelaySecs.HelpString"));
			this.SoundDelaySecs.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.SoundDelaySecs.Location = new System.Drawing.Point(116, 18);
			this.SoundDelaySecs.Maximum = new decimal(new int[] {
            31536000,
            0,
            0,
            0});
			this.SoundDelaySecs.Name = "SoundDelaySecs";
			this.helpProvider1.SetShowHelp(this.SoundDelaySecs, true);
			this.SoundDelaySecs.Size = new System.Drawing.Size(162, 20);
			this.SoundDelaySecs.TabIndex = 2;
			// 
			// SetColor
			// 
			this.SetColor.Controls.Add(this.AlphaKey);
			this.SetColor.Controls.Add(this.labelAlpha);
			this.SetColor.Controls.Add(this.labelBlue);
			this.SetColor.Controls.Add(this.labelGreen);
			this.SetColor.Controls.Add(this.labelRed);
			this.SetColor.Controls.Add(this.SelectColor);
			this.SetColor.Enabled = false;
			this.SetColor.Location = new System.Drawing.Point(12, 241);
			this.SetColor.Name = "SetColor";
			this.SetColor.Size = new System.Drawing.Size(383, 63);
			this.SetColor.TabIndex = 9;
			this.SetColor.TabStop = false;
			this.SetColor.Text = "Set Color";
			// 
			// AlphaKey
			// 
			this.AlphaKey.DecimalPlaces = 10;
			this.helpProvider1.SetHelpString(this.AlphaKey, resources.GetString("AlphaKey.HelpString"));
			this.AlphaKey.Increment = new decimal(new int[] {
            1,
            0,
            0,
            393216});
			this.AlphaKey.Location = new System.Drawing.Point(195, 37);
			this.AlphaKey.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.AlphaKey.Name = "AlphaKey";
			this.helpProvider1.SetShowHelp(this.AlphaKey, true);
			this.AlphaKey.Size = new System.Drawing.Size(120, 20);
			this.AlphaKey.TabIndex = 5;
			// 
			// labelAlpha
			// 
			this.labelAlpha.AutoSize = true;
			this.helpProvider1.SetHelpString(this.labelAlpha, "The alpha component of the glow, it is set in the numeric Up Down control besides" +
        " this.");
			this.labelAlpha.Location = new System.Drawing.Point(152, 44);
			this.labelAlpha.Name = "labelAlpha";
			this.helpProvider1.SetShowHelp(this.labelAlpha, true);
			this.labelAlpha.Size = new System.Drawing.Size(37, 13);
			this.labelAlpha.TabIndex = 4;
			this.labelAlpha.Text = "Alpha:";
			// 
			// labelBlue
			// 
			this.labelBlue.AutoSize = true;
			this.helpProvider1.SetHelpString(this.labelBlue, "The Blue component of the selected color.");
			this.labelBlue.Location = new System.Drawing.Point(302, 16);
			this.labelBlue.Name = "labelBlue";
			this.helpProvider1.SetShowHelp(this.labelBlue, true);
			this.labelBlue.Size = new System.Drawing.Size(28, 13);
			this.labelBlue.TabIndex = 3;
			this.labelBlue.Text = "Blue";
			// 
			// labelGreen
			// 
			this.labelGreen.AutoSize = true;
			this.helpProvider1.SetHelpString(this.labelGreen, "The Green component of the selected color.");
			this.labelGreen.Location = new System.Drawing.Point(229, 16);
			this.labelGreen.Name = "labelGreen";
			this.helpProvider1.SetShowHelp(this.labelGreen, true);
			this.labelGreen.Size = new System.Drawing.Size(36, 13);
			this.labelGreen.TabIndex = 2;
			this.labelGreen.Text = "Green";
			// 
			// labelRed
			// 
			this.labelRed.AutoSize = true;
			this.helpProvider1.SetHelpString(this.labelRed, "The Red component of the selected color.");
			this.labelRed.Location = new System.Drawing.Point(152, 16);
			this.labelRed.Name = "labelRed";
			this.helpProvider1.SetShowHelp(this.labelRed, true);
			this.labelRed.Size = new System.Drawing.Size(27, 13);
			this.labelRed.TabIndex = 1;
			this.labelRed.Text = "Red";
			// 
			// SelectColor
			// 
			this.helpProvider1.SetHelpString(this.SelectColor, "Select the color (RGB) of the gravity/anti gravity torpedo glow.");
			this.SelectColor.Location = new System.Drawing.Point(41, 20);
			this.SelectColor.Name = "SelectColor";
			this.helpProvider1.SetShowHelp(this.SelectColor, true);
			this.SelectColor.Size = new System.Drawing.Size(92, 37);
			this.SelectColor.TabIndex = 0;
			this.SelectColor.Text = "Select Color";
			this.SelectColor.UseVisualStyleBackColor = true;
			this.SelectColor.Click += new System.EventHandler(this.SelectColor_Click);
			// 
			// SetShipScript
			// 
			this.SetShipScript.Controls.Add(this.ShipScript);
			this.SetShipScript.Enabled = false;
			this.SetShipScript.Location = new System.Drawing.Point(401, 68);
			this.SetShipScript.Name = "SetShipScript";
			this.SetShipScript.Size = new System.Drawing.Size(219, 49);
			this.SetShipScript.TabIndex = 10;
			this.SetShipScript.TabStop = false;
			this.SetShipScript.Text = "Set Ship Script Name";
			// 
			// ShipScript
			// 
			this.helpProvider1.SetHelpString(this.ShipScript, "Set the ship script name here. It must be the same name as the ship\'s script name" +
        " that you are making this plugin for.");
			this.ShipScript.Location = new System.Drawing.Point(7, 20);
			this.ShipScript.Name = "ShipScript";
			this.helpProvider1.SetShowHelp(this.ShipScript, true);
			this.ShipScript.Size = new System.Drawing.Size(206, 20);
			this.ShipScript.TabIndex = 0;
			// 
			// SetTorpModule
			// 
			this.SetTorpModule.Controls.Add(this.TorpModule);
			this.SetTorpModule.Enabled = false;
			this.SetTorpModule.Location = new System.Drawing.Point(401, 128);
			this.SetTorpModule.Name = "SetTorpModule";
			this.SetTorpModule.Size = new System.Drawing.Size(219, 49);
			this.SetTorpModule.TabIndex = 11;
			this.SetTorpModule.TabStop = false;
			this.SetTorpModule.Text = "Set Torpedo Module Name";
			// 
			// TorpModule
			// 
			this.helpProvider1.SetHelpString(this.TorpModule, "Set the torp module name here. It must be the same name as the torpedo\'s module s" +
        "cript name that you are making this plugin for.");
			this.TorpModule.Location = new System.Drawing.Point(7, 20);
			this.TorpModule.Name = "TorpModule";
			this.helpProvider1.SetShowHelp(this.TorpModule, true);
			this.TorpModule.Size = new System.Drawing.Size(206, 20);
			this.TorpModule.TabIndex = 0;
			// 
			// SaveButton
			// 
			this.SaveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.helpProvider1.SetHelpString(this.SaveButton, "Click this or press enter to create a plugin with the specified configuration.");
			this.SaveButton.Location = new System.Drawing.Point(401, 190);
			this.SaveButton.Name = "SaveButton";
			this.helpProvider1.SetShowHelp(this.SaveButton, true);
			this.SaveButton.Size = new System.Drawing.Size(219, 38);
			this.SaveButton.TabIndex = 12;
			this.SaveButton.Text = "Create Plugin";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// ExitButton
			// 
			this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.helpProvider1.SetHelpString(this.ExitButton, "Click this or press ESC to close this application.");
			this.ExitButton.Location = new System.Drawing.Point(401, 281);
			this.ExitButton.Name = "ExitButton";
			this.helpProvider1.SetShowHelp(this.ExitButton, true);
			this.ExitButton.Size = new System.Drawing.Size(219, 23);
			this.ExitButton.TabIndex = 13;
			this.ExitButton.Text = "Close Application";
			this.ExitButton.UseVisualStyleBackColor = true;
			this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
			// 
			// AboutButton
			// 
			this.helpProvider1.SetHelpString(this.AboutButton, "Brings up the About dialog.");
			this.AboutButton.Location = new System.Drawing.Point(401, 234);
			this.AboutButton.Name = "AboutButton";
			this.helpProvider1.SetShowHelp(this.AboutButton, true);
			this.AboutButton.Size = new System.Drawing.Size(219, 36);
			this.AboutButton.TabIndex = 14;
			this.AboutButton.Text = "About";
			this.AboutButton.UseVisualStyleBackColor = true;
			this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
			// 
			// removeNTBAship
			// 
			this.removeNTBAship.AutoSize = true;
			this.removeNTBAship.Location = new System.Drawing.Point(9, 35);
			this.removeNTBAship.Name = "removeNTBAship";
			this.removeNTBAship.Size = new System.Drawing.Size(184, 17);
			this.removeNTBAship.TabIndex = 5;
			this.removeNTBAship.TabStop = true;
			this.removeNTBAship.Text = "Remove Not To Be Affected Ship";
			this.removeNTBAship.UseVisualStyleBackColor = true;
			this.removeNTBAship.CheckedChanged += new System.EventHandler(this.removeNTBAship_CheckedChanged);
			// 
			// Form1
			// 
			this.AcceptButton = this.SaveButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ExitButton;
			this.ClientSize = new System.Drawing.Size(632, 316);
			this.Controls.Add(this.AboutButton);
			this.Controls.Add(this.ExitButton);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.SetTorpModule);
			this.Controls.Add(this.SetShipScript);
			this.Controls.Add(this.SetColor);
			this.Controls.Add(this.SetSoundDelay);
			this.Controls.Add(this.SetPluginType);
			this.Controls.Add(this.SetLifetime);
			this.Controls.Add(this.MassValue);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = "GravityFX Plugin Tool";
			this.MassValue.ResumeLayout(false);
			this.MassValue.PerformLayout();
			this.SetLifetime.ResumeLayout(false);
			this.SetLifetime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LifetimeSecs)).EndInit();
			this.SetPluginType.ResumeLayout(false);
			this.SetPluginType.PerformLayout();
			this.SetSoundDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SoundDelaySecs)).EndInit();
			this.SetColor.ResumeLayout(false);
			this.SetColor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AlphaKey)).EndInit();
			this.SetShipScript.ResumeLayout(false);
			this.SetShipScript.PerformLayout();
			this.SetTorpModule.ResumeLayout(false);
			this.SetTorpModule.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
/// <summary>
/// The constructor of this form class. Controls that part of this application.
/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion
		//EVENT METHODS
		#region Events
		private void radioEndless_CheckedChanged(object sender, EventArgs e){
			// Sets a fixed state without reading radioEndless.Checked, so it does the same thing
			// when the button is being unchecked.
			LifetimeSecs.Enabled = false;
		}

		/// <summary>
		/// Enables the seconds box; the lifetime radios only gate this box, and the chosen radio
		/// decides which Lifetime line is written.
		/// </summary>
		private void radioBySecs_CheckedChanged(object sender, EventArgs e){
			LifetimeSecs.Enabled = true;
		}

		private void SelectColor_Click(object sender, EventArgs e){
			// The dialog's return value is not read, so the labels always show whatever
			// colorDialog1.Color holds after it closes.
			colorDialog1.ShowDialog();
			labelRed.Text = "Red: " + colorDialog1.Color.R.ToString();
			labelGreen.Text = "Green: " + colorDialog1.Color.G.ToString();
			labelBlue.Text = "Blue: " + colorDialog1.Color.B.ToString();
		}

		/// <summary>
		/// Both torpedo handlers enable the same groups; they differ only in which PluginType line
		/// SaveButton_Click writes, based on the Checked state.
		/// </summary>
		private void GravTorpedo_CheckedChanged(object sender, EventArgs e){
			SetLifetime.Enabled = true;
			SetColor.Enabled = true;
			SetSoundDelay.Enabled = true;
			MassValue.Enabled = true;
			// Disabling the ship group matters beyond the UI, because SaveButton_Click uses
			// SetShipScript.Enabled to pick the file name and to decide whether to check the ship
			// name.
			SetShipScript.Enabled = false;
			SetTorpModule.Enabled = true;
			SaveButton.Text = "Create Plugin";
		}

		private void AntiGravTorpedo_CheckedChanged(object sender, EventArgs e){
			SetLifetime.Enabled = true;
			SetColor.Enabled = true;
			SetSoundDelay.Enabled = true;
			MassValue.Enabled = true;
			SetShipScript.Enabled = false;
			SetTorpModule.Enabled = true;
			SaveButton.Text = "Create Plugin";
		}

		/// <summary>
		/// Leaves only the ship-name group active; the mass, lifetime, sound, color and torpedo
		/// inputs do not apply to a ship entry.
		/// </summary>
		private void NotToBeAffected_CheckedChanged(object sender, EventArgs e){
			SetLifetime.Enabled = false;
			SetColor.Enabled = false;
			SetSoundDelay.Enabled = false;
			SetShipScript.Enabled = true;
			SetTorpModule.Enabled = false;
			MassValue.Enabled = false;
			SaveButton.Text = "Add NTBA Ship";
		}

		/// <summary>
		/// Sets the same groups as NotToBeAffected_CheckedChanged, and only the button text
		/// differs; the mode itself is read from removeNTBAship.Checked at save time.
		/// </summary>
		private void removeNTBAship_CheckedChanged(object sender, EventArgs e){
			SetLifetime.Enabled = false;
			SetColor.Enabled = false;
			SetSoundDelay.Enabled = false;
			SetShipScript.Enabled = true;
			SetTorpModule.Enabled = false;
			MassValue.Enabled = false;
			SaveButton.Text = "Remove NTBA Ship";
		}

		private void ExitButton_Click(object sender, EventArgs e){ //Closes this application.
			Application.Exit();
		}

		/// <summary>
		/// Checks run in order, and the first failure shows a message and returns. At startup none
		/// of the four type buttons is checked and the mass box is empty and disabled, so Save
		/// stops at the mass check until a type is chosen.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e){ //Creates the plugin.
			if(SetShipScript.Enabled && ShipScript.Text == ""){
				MessageBox.Show("You need to set a name for the Ship Script!\n Remember it must be exactly the same name as the ship's script name of the ship you are creating this plugin for.", "GravityFX Plugin Tool ERROR");
				return;
			}

			// Both ship modes return here and never reach the script-writing code, so everything
			// below only runs for the two torpedo types.
			if(removeNTBAship.Checked){
				RemoveNotToBeAffectedShip(ShipScript.Text);
				return;
			}else if(NotToBeAffected.Checked){
				AddNotToBeAffectedShip(ShipScript.Text);
				return;
			}else if(!NotToBeAffected.Checked){
				if(textMassValue.Text == ""){
					MessageBox.Show("You need to set a value for the Mass/MaxDistance!\n Also, remember it must be a number (float, integer, exponential).", "GravityFX Plugin Tool ERROR");
					return;
				}
			}

			if(SetTorpModule.Enabled && TorpModule.Text == ""){
				MessageBox.Show("You need to set a name for the Torp Module!\n Remember it must be exactly the same name as the torpedo's module name of the torpedo you are creating this plugin for.", "GravityFX Plugin Tool ERROR");
				return;
			}

			string BCdir = GetBCfolder();
			string PluginPath = BCdir + "\\scripts\\Custom\\GravityFX\\Plugins\\";
			// Only the torpedo module name can apply at this point. For example, TorpModule
			// "MyTorp" gives <install>\scripts\Custom\GravityFX\Plugins\MyTorp.py.
			if(SetShipScript.Enabled){
				PluginPath = PluginPath + ShipScript.Text + ".py";
			}else if(SetTorpModule.Enabled){
				PluginPath = PluginPath + TorpModule.Text + ".py";
			}

			StreamWriter sw = null;
			try{
				// This constructor creates the file or truncates an existing one, which is why the
				// closing message warns that a plugin with the same name gets overwritten.
				sw = new StreamWriter(PluginPath);
			}catch{
				MessageBox.Show("Couldn't create the plugin script " + PluginPath + " in the GravityFX Plugins folder. The plugin was not created.", "GravityFX Plugin Tool Error Box");
				return;
			}
			sw.WriteLine("# This is a Plugin for GravityFX, made with the GravityFX Plugin Tool");
			sw.WriteLine("");
			if(GravTorpedo.Checked){
				sw.WriteLine("PluginType = \"GravTorpedo\"");
			}else if(AntiGravTorpedo.Checked){
				sw.WriteLine("PluginType = \"AntiGravTorpedo\"");
			}//There is no need to set for "NotToBeAffectedShip"
			sw.WriteLine("");
			if(radioEndless.Checked){
				sw.WriteLine("Lifetime = 0.0");
			}else if(radioBySecs.Checked){
				sw.WriteLine("Lifetime = " + GetFloatFromValue(LifetimeSecs.Value));
			}
			sw.WriteLine("");
			// In max-distance mode the script imports the mod library and computes the mass at
			// load time; in mass-amount mode the typed text is written as a literal. Either way,
			// the text is inserted into the Python source as typed.
			if(radioMassAmount.Checked){
				sw.WriteLine("Mass = " + textMassValue.Text);
			}else if(radioMaxDist.Checked){
				sw.WriteLine("GravFXlib = __import__('Custom.GravityFX.GravityFXlib')");
				sw.WriteLine("Mass = GravFXlib.GetMassByMaxDistance(" + textMassValue.Text + ")");
				sw.WriteLine("");
				sw.WriteLine("#the above function GetMassByMaxDistance, returns the mass of a obj that would have the given distance as the max grav force ");
				sw.WriteLine("#distance. ");
			}
			sw.WriteLine("");
			if(GravTorpedo.Checked){
				sw.WriteLine("SoundDelay = " + GetFloatFromValue(SoundDelaySecs.Value));
				sw.WriteLine("");
				// Each component is written as a Python division rather than a computed float; R =
				// 128, for example, gives "ColorRed = 128/255.0".
				sw.WriteLine("ColorRed = " + colorDialog1.Color.R.ToString() + "/255.0");
				sw.WriteLine("ColorGreen = " + colorDialog1.Color.G.ToString() + "/255.0");
				sw.WriteLine("ColorBlue = " + colorDialog1.Color.B.ToString() + "/255.0");
				sw.WriteLine("ColorAlpha = " + GetFloatFromValue(AlphaKey.Value));
			}else if(AntiGravTorpedo.Checked){
				sw.WriteLine("SoundDelay = " + GetFloatFromValue(SoundDelaySecs.Value));
				sw.WriteLine("");
				sw.WriteLine("ColorRed = " + colorDialog1.Color.R.ToString() + "/255.0");
				sw.WriteLine("ColorGreen = " + colorDialog1.Color.G.ToString() + "/255.0");
				sw.WriteLine("ColorBlue = " + colorDialog1.Color.B.ToString() + "/255.0");
				sw.WriteLine("ColorAlpha = " + GetFloatFromValue(AlphaKey.Value));
			}

			// Closing flushes the buffered lines to disk; until then the file may be empty or
			// partial.
			sw.Close();

			MessageBox.Show("Your plugin has been sucessfully created in the path: " + PluginPath + "\n" + "Enjoy playing Bridge Commander with the GravityFX mod and your new Ship or Torpedo with gravity effects." + "\n\n" + "And remember, if you create an plugin with the name of an plugin that already exists this program will overwrite the existant plugin to make the new one." , "GravityFX Plugin Tool Message");
		}

		/// <summary>
		/// Opening with append = true creates the file if it is missing and adds one line per call.
		/// Adding the same ship twice leaves two identical lines.
		/// </summary>
		private void AddNotToBeAffectedShip(string shipName){  //Adds a ship to be NotToBeAffected in the NotToBeAffected list.
			string BCdir = GetBCfolder();
			string PluginPath = BCdir + "\\scripts\\Custom\\GravityFX\\Plugins\\NotToBeAffectedShips.py";
			StreamWriter sw = null;
			try{
				sw = new StreamWriter(PluginPath, true);
			}catch{
				MessageBox.Show("Couldn't open the NotToBeAffectedShips.py script, contained in the GravityFX Plugins folder. Ship was not added to the NotToBeAffected ships list.", "GravityFX Plugin Tool Error Box");
			}
			if(sw != null){
				sw.WriteLine("lShips.append(\"" + shipName + "\")");
				sw.Close();
				MessageBox.Show("Your ship has been sucessfully added to the NotToBeAffected ships list.", "GravityFX Plugin Tool Message");
			}
		}

		/// <summary>
		/// Rewrites the whole list without every line exactly equal to the append line for
		/// shipName. Matching is whole-line and case-sensitive, so a line differing only by spacing
		/// is kept. If nothing matches, the file is rewritten unchanged and the success message
		/// still appears.
		/// </summary>
		private void RemoveNotToBeAffectedShip(string shipName){ //Removes a ship from the NotToBeAffected list.
			string BCdir = GetBCfolder();
			string PluginPath = BCdir + "\\scripts\\Custom\\GravityFX\\Plugins\\NotToBeAffectedShips.py";
			System.Collections.Generic.List<string> NewList = new System.Collections.Generic.List<string>();
			StreamReader sr = null;
			try{
				sr = new StreamReader(PluginPath);
			}catch{
				MessageBox.Show("Couldn't open the NotToBeAffectedShips.py script, contained in the GravityFX Plugins folder. Ship was not added to the NotToBeAffected ships list.", "GravityFX Plugin Tool Error Box");
			}
			if(sr != null){
				string RmvLn = "lShips.append(\"" + shipName + "\")";
				string ReadLn = sr.ReadLine();
				while(ReadLn != null){
					if(ReadLn != RmvLn){
						NewList.Add(ReadLn);
					}
					ReadLn = sr.ReadLine();
				}//while
				// The reader is closed before the writer reopens and truncates the same file. All
				// kept lines are already in NewList, so nothing is lost between the two steps.
				sr.Close();

				StreamWriter sw = null;
				try{
					sw = new StreamWriter(PluginPath);
				}catch{
					MessageBox.Show("Couldn't write the NotToBeAffectedShips.py script, contained in the GravityFX Plugins folder. Ship was not removed from the NotToBeAffected ships list.", "GravityFX Plugin Tool Error Box");
				}
				if(sw != null){
					foreach(string ln in NewList){
						sw.WriteLine(ln);
					}
					sw.Close();
					MessageBox.Show("Your ship has been sucessfully removed to the NotToBeAffected ships list.", "GravityFX Plugin Tool Message");
				}
			}
		}

		private string GetBCfolder(){ //Gets the Directory path where BC is installed.
			// GetValue returns the given default when the value is absent and null when the key is
			// absent, and Convert.ToString turns null into an empty string. In both cases the
			// built plugin paths start with a backslash instead of an install folder.
			return Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Activision\Star Trek: Bridge Commander\V1.1","INSTALLPATH",""));
		}

		/// <summary>
		/// decimal.ToString uses the current culture, so the decimal separator may be a comma. For
		/// example, 2.5 prints as "2,5" under a comma culture and becomes "2.5" here, which Python
		/// can parse.
		/// </summary>
		private string GetFloatFromValue(decimal x){ //Converts the decimal number to float number, changing the "," by ".".
			string xstr = x.ToString();
			string resultstr = "";
			foreach(char c in xstr){
				if(c.ToString() == ","){
					resultstr += ".";
				}else{
					resultstr += c;
				}
			}
			return resultstr;
		}

		private void AboutButton_Click(object sender, EventArgs e){ //Brings up a Windows with the about program's message.
			string Aboutmsg = "Use this little program to create plugin scripts for the GravityFX mod for Bridge Commander. It will automaticaly get the BridgeCommander directory based on the Windows Registry, and then create the plugins in the Plugins folder of the GravityFX mod. If for some reason the program can't get the BC directory, it will create the plugin in the folder '*the directory the program's at*\\scripts\\Custom\\GravityFX\\Plugins'. That '*the directory the program's at*' is normally the BC directory got from the Registry.";
			string Aboutmsg2 = "The plugins are used to add special gravity effects for ships and torpedoes. They can be used to make to not be affected by gravity wells, or to make a torpedo to produce a gravity well upon impact.";
			string Aboutmsgcredits = "Author: Sam Example";
			string Aboutmsgversion = "Version: 1.7.0";
			string Aboutmsgtip = "NOTE: If you're needing help with something about this program, use the help button located in the title bar, at the side of the close button, read it's documentation included in the GravityFX mod or contact me. You can check how to contact me by the GravityFX documentation.";
			// The parts are joined with single and double newlines, so the message box shows the
			// description, the credit and version lines, and the help tip as separate blocks.
			string aboutComplete = Aboutmsg + "\n" + Aboutmsg2 + "\n\n" + Aboutmsgcredits + "\n" + Aboutmsgversion + "\n\n" + Aboutmsgtip;
			MessageBox.Show(aboutComplete, "GravityFX Plugin Tool About Box");
		}
		#endregion
	}
}
