/*
 * Lets the user pick three different security questions from a catalogue of fifteen, set in the
 * constructor, and enter an answer for each, and exposes the picks, the answers and a validation
 * flag as properties. Each combo box is bound to a filtered copy of the catalogue that leaves out
 * the keys picked in the other two boxes. Committing a choice in one box rebinds the other two and
 * restores their picks. Typing in an answer box goes through the answer property setters into
 * ValidateInputData, which keeps ValidationError and ValidationErrorMessage current. The checkbox
 * turns all six inputs on or off through IsSecurityQuestionConfiguration, and turning it off
 * clears the error.
 */
using Quasaren.Common.Static;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Controls;

public class CtrlRecoverPasswordQuestions : UserControl
{
  private string _firstQuestionAnswer;
  private string _secondQuestionAnswer;
  private string _thirdQuestionAnswer;
  /// <summary>
  /// Enables or disables the combo boxes and answer boxes through setInputs, and decides whether
  /// empty answers count as an error.
  /// </summary>
  private bool _isSecurityQuestionConfiguration;
  private int _firstQuestion;
  private int _secondQuestion;
  private int _thirdQuestion;
  /// <summary>
  /// Full, unfiltered question lists keyed by question number; the public Questions properties
  /// filter them on every read.
  /// </summary>
  private Dictionary<int, string> _questions1;
  private Dictionary<int, string> _questions2;
  private Dictionary<int, string> _questions3;
  private ComboBox questionComboBox1;
  private ComboBox questionComboBox2;
  private ComboBox questionComboBox3;
  private Label questionLabel1;
  private Label answerLabel1;
  private Label questionLabel2;
  private TextBox answerTextBox1;
  private TextBox answerTextBox2;
  private TextBox answerTextBox3;
  private Label answerLabel2;
  private Label questionLabel3;
  private Label answerLabel3;
  private CheckBox securityQuestionConfigCheckBox;
  private IContainer components = null;

  public event PropertyChangedEventHandler PropertyChanged;

  /// <summary>
  /// Holds StaticTexts.text_InputEmptyError while an error is flagged, and becomes empty once all
  /// three answers are filled.
  /// </summary>
  public string ValidationErrorMessage { get; set; }

  public bool ValidationError { get; set; }

  /// <summary>
  /// Each answer setter stores the field before validating, because ValidateInputData reads all
  /// three answers back through their getters.
  /// </summary>
  public string FirstQuestionAnswer
  {
    get
    {
      return this._firstQuestionAnswer;
    }
    set
    {
      this._firstQuestionAnswer = value;
      this.ValidateInputData(value);
    }
  }

  public string SecondQuestionAnswer
  {
    get => this._secondQuestionAnswer;
    set
    {
      this._secondQuestionAnswer = value;
      this.ValidateInputData(value);
    }
  }

  public string ThirdQuestionAnswer
  {
    get => this._thirdQuestionAnswer;
    set
    {
      this._thirdQuestionAnswer = value;
      this.ValidateInputData(value);
    }
  }

  public bool IsSecurityQuestionConfiguration
  {
    get => this._isSecurityQuestionConfiguration;
    set
    {
      this._isSecurityQuestionConfiguration = value;
      this.setInputs();
      // Turning the option off always clears the error. Turning it on flags an error if any answer
      // is null or empty; if all three are filled, the current error state is left unchanged.
      if (!value)
      {
        this.ValidationError = false;
      }
      else
      {
        if (!string.IsNullOrEmpty(this.FirstQuestionAnswer) && !string.IsNullOrEmpty(this.SecondQuestionAnswer) && !string.IsNullOrEmpty(this.ThirdQuestionAnswer))
          return;
        this.ValidationErrorMessage = StaticTexts.text_InputEmptyError;
        this.ValidationError = true;
      }
    }
  }

  public int FirstQuestion
  {
    get => this._firstQuestion;
    set => this._firstQuestion = value;
  }

  public int SecondQuestion
  {
    get => this._secondQuestion;
    set => this._secondQuestion = value;
  }

  public int ThirdQuestion
  {
    get => this._thirdQuestion;
    set => this._thirdQuestion = value;
  }

  /// <summary>
  /// Returns a new dictionary on each read that leaves out the keys chosen for the second and third
  /// questions. For example, with picks 1, 2 and 3 this list holds 13 entries and still includes
  /// key 1.
  /// </summary>
  public Dictionary<int, string> Questions1
  {
    get
    {
      return this._questions1.Where<KeyValuePair<int, string>>(x => x.Key != this.SecondQuestion && x.Key != this.ThirdQuestion).ToDictionary<KeyValuePair<int, string>, int, string>(x => x.Key, x => x.Value);
    }
    set => this._questions1 = value;
  }

  public Dictionary<int, string> Questions2
  {
    get
    {
      return this._questions2.Where<KeyValuePair<int, string>>(x => x.Key != this.FirstQuestion && x.Key != this.ThirdQuestion).ToDictionary<KeyValuePair<int, string>, int, string>(x => x.Key, x => x.Value);
    }
    set => this._questions2 = value;
  }

  public Dictionary<int, string> Questions3
  {
    get
    {
      return this._questions3.Where<KeyValuePair<int, string>>(x => x.Key != this.FirstQuestion && x.Key != this.SecondQuestion).ToDictionary<KeyValuePair<int, string>, int, string>(x => x.Key, x => x.Value);
    }
    set => this._questions3 = value;
  }

  public CtrlRecoverPasswordQuestions()
  {
    this.InitializeComponent();
    // Questions2 and Questions3 below are copied through the Questions1 getter. At this point
    // SecondQuestion and ThirdQuestion are still 0, and no key is 0, so both copies get all
    // fifteen entries.
    this.Questions1 = new Dictionary<int, string>()
    {
      {
        1,
        StaticTexts.text_Series4000PasswordRecoveryQuestion1
      },
      {
        2,
        StaticTexts.text_Series4000PasswordRecoveryQuestion2
      },
      {
        3,
        StaticTexts.text_Series4000PasswordRecoveryQuestion3
      },
      {
        4,
        StaticTexts.text_Series4000PasswordRecoveryQuestion4
      },
      {
        5,
        StaticTexts.text_Series4000PasswordRecoveryQuestion5
      },
      {
        6,
        StaticTexts.text_Series4000PasswordRecoveryQuestion6
      },
      {
        7,
        StaticTexts.text_Series4000PasswordRecoveryQuestion7
      },
      {
        8,
        StaticTexts.text_Series4000PasswordRecoveryQuestion8
      },
      {
        9,
        StaticTexts.text_Series4000PasswordRecoveryQuestion9
      },
      {
        10,
        StaticTexts.text_Series4000PasswordRecoveryQuestion10
      },
      {
        11,
        StaticTexts.text_Series4000PasswordRecoveryQuestion11
      },
      {
        12,
        StaticTexts.text_Series4000PasswordRecoveryQuestion12
      },
      {
        13,
        StaticTexts.text_Series4000PasswordRecoveryQuestion13
      },
      {
        14,
        StaticTexts.text_Series4000PasswordRecoveryQuestion14
      },
      {
        15,
        StaticTexts.text_Series4000PasswordRecoveryQuestion15
      }
    };
    this.Questions2 = this.Questions1.ToDictionary<KeyValuePair<int, string>, int, string>(e => e.Key, e => e.Value);
    this.Questions3 = this.Questions1.ToDictionary<KeyValuePair<int, string>, int, string>(e => e.Key, e => e.Value);
    this.FirstQuestion = 1;
    this.SecondQuestion = 2;
    this.ThirdQuestion = 3;
    // Checking the box raises CheckedChanged, which enables the inputs and flags an error because
    // no answer has been entered yet.
    this.securityQuestionConfigCheckBox.Checked = true;
    this.ValidationErrorMessage = StaticTexts.text_InputEmptyError;
    this.ValidationError = true;
  }

  /// <summary>
  /// An empty value always sets the error. A non-empty value clears it only when all three answers
  /// are filled; otherwise the error state stays as it was. For example, entering "x" as the first
  /// answer while the others are empty keeps the error that the constructor set.
  /// </summary>
  private void ValidateInputData(string value)
  {
    if (string.IsNullOrEmpty(value))
    {
      this.ValidationErrorMessage = StaticTexts.text_InputEmptyError;
      this.ValidationError = true;
    }
    else
    {
      if (string.IsNullOrEmpty(this.FirstQuestionAnswer) || string.IsNullOrEmpty(this.SecondQuestionAnswer) || string.IsNullOrEmpty(this.ThirdQuestionAnswer))
        return;
      this.ValidationErrorMessage = string.Empty;
      this.ValidationError = false;
    }
  }

  private void setInputs()
  {
    // Applies the current configuration flag to all six inputs in one chained assignment; the
    // labels stay enabled.
    this.questionComboBox1.Enabled = this.questionComboBox2.Enabled = this.questionComboBox3.Enabled = this.answerTextBox1.Enabled = this.answerTextBox2.Enabled = this.answerTextBox3.Enabled = this.IsSecurityQuestionConfiguration;
  }

  private void CtrlRecoverPasswordQuestions_Load(object sender, EventArgs e)
  {
    // Binds a BindingSource over each filtered dictionary, so every entry shows its question text
    // (Value) and reports its question number (Key) as SelectedValue.
    this.questionComboBox1.DataSource = new BindingSource(this.Questions1, null);
    this.questionComboBox1.DisplayMember = "Value";
    this.questionComboBox1.ValueMember = "Key";
    this.questionComboBox2.DataSource = new BindingSource(this.Questions2, null);
    this.questionComboBox2.DisplayMember = "Value";
    this.questionComboBox2.ValueMember = "Key";
    this.questionComboBox3.DataSource = new BindingSource(this.Questions3, null);
    this.questionComboBox3.DisplayMember = "Value";
    this.questionComboBox3.ValueMember = "Key";
  }

  private void securityQuestionConfigCheckBox_CheckedChanged(object sender, EventArgs e)
  {
    this.IsSecurityQuestionConfiguration = (sender as CheckBox).Checked;
  }

  private void questionComboBox1_SelectionChangeCommitted(object sender, EventArgs e)
  {
    // Skips the update unless the selected value is an int question number.
    if (!(sender is ComboBox comboBox) || !(comboBox.SelectedValue is int))
      return;
    this.FirstQuestion = Convert.ToInt32(comboBox.SelectedValue);
    // Only the other two lists depend on FirstQuestion, so only they are rebuilt. For example, if
    // the pick changes from 1 to 5, box 2 then leaves out 5 and 3, and box 3 leaves out 5 and 2.
    this.questionComboBox2.DataSource = new BindingSource(this.Questions2, null);
    this.questionComboBox3.DataSource = new BindingSource(this.Questions3, null);
    // A new data source resets the box's selection, so the earlier picks are set again. Setting
    // SelectedValue in code does not raise SelectionChangeCommitted, so these handlers do not call
    // each other.
    this.questionComboBox2.SelectedValue = this.SecondQuestion;
    this.questionComboBox3.SelectedValue = this.ThirdQuestion;
  }

  private void questionComboBox2_SelectionChangeCommitted(object sender, EventArgs e)
  {
    if (!(sender is ComboBox comboBox) || !(comboBox.SelectedValue is int))
      return;
    // Same rebinding as for the first box, with the second pick now excluded from boxes 1 and 3.
    this.SecondQuestion = Convert.ToInt32(comboBox.SelectedValue);
    this.questionComboBox1.DataSource = new BindingSource(this.Questions1, null);
    this.questionComboBox3.DataSource = new BindingSource(this.Questions3, null);
    this.questionComboBox1.SelectedValue = this.FirstQuestion;
    this.questionComboBox3.SelectedValue = this.ThirdQuestion;
  }

  private void questionComboBox3_SelectionChangeCommitted(object sender, EventArgs e)
  {
    if (!(sender is ComboBox comboBox) || !(comboBox.SelectedValue is int))
      return;
    // Same rebinding as for the first box, with the third pick now excluded from boxes 1 and 2.
    this.ThirdQuestion = Convert.ToInt32(comboBox.SelectedValue);
    this.questionComboBox1.DataSource = new BindingSource(this.Questions1, null);
    this.questionComboBox2.DataSource = new BindingSource(this.Questions2, null);
    this.questionComboBox1.SelectedValue = this.FirstQuestion;
    this.questionComboBox2.SelectedValue = this.SecondQuestion;
  }

  private void answerTextBox1_TextChanged(object sender, EventArgs e)
  {
    // Each keystroke goes through the property setter, so validation runs on every text change.
    this.FirstQuestionAnswer = (sender as TextBox).Text;
  }

  private void answerTextBox2_TextChanged(object sender, EventArgs e)
  {
    this.SecondQuestionAnswer = (sender as TextBox).Text;
  }

  private void answerTextBox3_TextChanged(object sender, EventArgs e)
  {
    this.ThirdQuestionAnswer = (sender as TextBox).Text;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds and places the controls and wires their events, then calls SetText last so the
  /// localized texts replace the fixed English label texts.
  /// </summary>
  private void InitializeComponent()
  {
    this.questionComboBox1 = new ComboBox();
    this.questionComboBox2 = new ComboBox();
    this.questionComboBox3 = new ComboBox();
    this.questionLabel1 = new Label();
    this.answerLabel1 = new Label();
    this.questionLabel2 = new Label();
    this.answerTextBox1 = new TextBox();
    this.answerTextBox2 = new TextBox();
    this.answerTextBox3 = new TextBox();
    this.answerLabel2 = new Label();
    this.questionLabel3 = new Label();
    this.answerLabel3 = new Label();
    this.securityQuestionConfigCheckBox = new CheckBox();
    this.SuspendLayout();
    this.questionComboBox1.FormattingEnabled = true;
    this.questionComboBox1.Location = new Point(180, 74);
    this.questionComboBox1.Name = "questionComboBox1";
    this.questionComboBox1.Size = new Size(262, 23);
    this.questionComboBox1.TabIndex = 0;
    this.questionComboBox1.SelectionChangeCommitted += new EventHandler(this.questionComboBox1_SelectionChangeCommitted);
    this.questionComboBox2.FormattingEnabled = true;
    this.questionComboBox2.Location = new Point(180, 141);
    this.questionComboBox2.Name = "questionComboBox2";
    this.questionComboBox2.Size = new Size(262, 23);
    this.questionComboBox2.TabIndex = 1;
    this.questionComboBox2.SelectionChangeCommitted += new EventHandler(this.questionComboBox2_SelectionChangeCommitted);
    this.questionComboBox3.FormattingEnabled = true;
    this.questionComboBox3.Location = new Point(180, 215);
    this.questionComboBox3.Name = "questionComboBox3";
    this.questionComboBox3.Size = new Size(262, 23);
    this.questionComboBox3.TabIndex = 2;
    this.questionComboBox3.SelectionChangeCommitted += new EventHandler(this.questionComboBox3_SelectionChangeCommitted);
    this.questionLabel1.AutoSize = true;
    this.questionLabel1.Location = new Point(18, 82);
    this.questionLabel1.Name = "questionLabel1";
    this.questionLabel1.Size = new Size(109, 15);
    this.questionLabel1.TabIndex = 3;
    this.questionLabel1.Text = "Security Question 1";
    this.answerLabel1.AutoSize = true;
    this.answerLabel1.Location = new Point(18, 111);
    this.answerLabel1.Name = "answerLabel1";
    this.answerLabel1.Size = new Size(46, 15);
    this.answerLabel1.TabIndex = 4;
    this.answerLabel1.Text = "Answer";
    this.questionLabel2.AutoSize = true;
    this.questionLabel2.Location = new Point(18, 149);
    this.questionLabel2.Name = "questionLabel2";
    this.questionLabel2.Size = new Size(109, 15);
    this.questionLabel2.TabIndex = 5;
    this.questionLabel2.Text = "Security Question 2";
    this.answerTextBox1.Location = new Point(180, 103);
    this.answerTextBox1.Name = "answerTextBox1";
    this.answerTextBox1.Size = new Size(262, 23);
    this.answerTextBox1.TabIndex = 6;
    this.answerTextBox1.TextChanged += new EventHandler(this.answerTextBox1_TextChanged);
    this.answerTextBox2.Location = new Point(180, 170);
    this.answerTextBox2.Name = "answerTextBox2";
    this.answerTextBox2.Size = new Size(262, 23);
    this.answerTextBox2.TabIndex = 7;
    this.answerTextBox2.TextChanged += new EventHandler(this.answerTextBox2_TextChanged);
    this.answerTextBox3.Location = new Point(180, 244);
    this.answerTextBox3.Name = "answerTextBox3";
    this.answerTextBox3.Size = new Size(262, 23);
    this.answerTextBox3.TabIndex = 8;
    this.answerTextBox3.TextChanged += new EventHandler(this.answerTextBox3_TextChanged);
    this.answerLabel2.AutoSize = true;
    this.answerLabel2.Location = new Point(18, 178);
    this.answerLabel2.Name = "answerLabel2";
    this.answerLabel2.Size = new Size(46, 15);
    this.answerLabel2.TabIndex = 9;
    this.answerLabel2.Text = "Answer";
    this.questionLabel3.AutoSize = true;
    this.questionLabel3.Location = new Point(16, 223);
    this.questionLabel3.Name = "questionLabel3";
    this.questionLabel3.Size = new Size(109, 15);
    this.questionLabel3.TabIndex = 10;
    this.questionLabel3.Text = "Security Question 3";
    this.answerLabel3.AutoSize = true;
    this.answerLabel3.Location = new Point(16, 252);
    this.answerLabel3.Name = "answerLabel3";
    this.answerLabel3.Size = new Size(46, 15);
    this.answerLabel3.TabIndex = 11;
    this.answerLabel3.Text = "Answer";
    this.securityQuestionConfigCheckBox.AutoSize = true;
    this.securityQuestionConfigCheckBox.Location = new Point(18, 23);
    this.securityQuestionConfigCheckBox.Name = "securityQuestionConfigCheckBox";
    this.securityQuestionConfigCheckBox.Size = new Size(196, 19);
    this.securityQuestionConfigCheckBox.TabIndex = 13;
    this.securityQuestionConfigCheckBox.Text = "Security Question Configuration";
    this.securityQuestionConfigCheckBox.UseVisualStyleBackColor = true;
    this.securityQuestionConfigCheckBox.CheckedChanged += new EventHandler(this.securityQuestionConfigCheckBox_CheckedChanged);
    this.AutoScaleDimensions = new SizeF(7f, 15f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add(this.securityQuestionConfigCheckBox);
    this.Controls.Add(this.answerLabel3);
    this.Controls.Add(this.questionLabel3);
    this.Controls.Add(this.answerLabel2);
    this.Controls.Add(this.answerTextBox3);
    this.Controls.Add(this.answerTextBox2);
    this.Controls.Add(this.answerTextBox1);
    this.Controls.Add(this.questionLabel2);
    this.Controls.Add(this.answerLabel1);
    this.Controls.Add(this.questionLabel1);
    this.Controls.Add(this.questionComboBox3);
    this.Controls.Add(this.questionComboBox2);
    this.Controls.Add(this.questionComboBox1);
    this.Name = nameof (CtrlRecoverPasswordQuestions);
    this.Size = new Size(487, 311);
    this.Load += new EventHandler(this.CtrlRecoverPasswordQuestions_Load);
    this.ResumeLayout(false);
    this.PerformLayout();
    this.SetText();
  }

  /// <summary>
  /// Takes all caption texts from StaticTexts; the three answer labels share one text.
  /// </summary>
  private void SetText()
  {
    this.questionLabel1.Text = StaticTexts.text_Series4000PasswordRecoveryQuestionsLabel1;
    this.questionLabel2.Text = StaticTexts.text_Series4000PasswordRecoveryQuestionsLabel2;
    this.questionLabel3.Text = StaticTexts.text_Series4000PasswordRecoveryQuestionsLabel3;
    this.answerLabel1.Text = StaticTexts.text_Series4000PasswordRecoveryQuestionsAnswerLabel;
    this.answerLabel2.Text = StaticTexts.text_Series4000PasswordRecoveryQuestionsAnswerLabel;
    this.answerLabel3.Text = StaticTexts.text_Series4000PasswordRecoveryQuestionsAnswerLabel;
    this.securityQuestionConfigCheckBox.Text = StaticTexts.text_Series4000PasswordRecoveryQuestionsLabel;
  }
}
