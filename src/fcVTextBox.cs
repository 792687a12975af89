/*
 * Extends a text box with a validation kind that decides which text is accepted and how numeric
 * values are read and written. Entering, clicking or editing the box turns its background white,
 * while a failed Valid call or SetInvalid turns it red. The colour therefore shows the last check
 * until the user touches the box again. IsValid is the shared check behind Valid and the value
 * properties. For Name, Note and None it may rewrite Text, which fires TextChanged and whitens the
 * box before Valid can paint it red. The double paths format and parse with Program.USA.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpeedStatPC
{
    public class fcVTextBox : TextBox
    {
        public enum Vtype
        {
            Name = 0,
            Note = 1,
            Number = 2,
            Speed = 4,
            None = 6,
        }

        public fcVTextBox()
        {
            this.Enter += new System.EventHandler(GotTheFocus);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleMouseClick);
            this.TextChanged += new System.EventHandler(textChanged);
        }

        private void HandleMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackColor = Color.White;
            this.SelectAll();  // need this because on mouse click the control does not process the select all text...
        }

        private void GotTheFocus(object sender, System.EventArgs e)
        {
            this.BackColor = Color.White;
            this.SelectAll();
        }

        /// <summary>
        /// Any edit, including one made by IsValid or a value setter, clears the red marker.
        /// </summary>
        public void textChanged(object sender, System.EventArgs e)
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Has the same effect as ClearBackground, but with an event-handler signature so it can be
        /// attached to an event.
        /// </summary>
        public void ClearTextBox(object sender, System.EventArgs e)
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Defaults to Name, the zero value, until ValidationType is set.
        /// </summary>
        private Vtype MyVtype;

        public Vtype ValidationType
        {
            get { return (MyVtype); }
            set { MyVtype = value; }
        }

        /// <summary>
        /// Returns true with no colour change. On failure the box turns red, and a Name containing
        /// rejected characters has already shown a message box.
        /// </summary>
        public bool Valid()
        {
            if (this.IsValid())
                return true;

            this.BackColor = Color.Red;
            return false;
        }

        public void SetInvalid()
        {
            this.BackColor = Color.Red;
        }

        public void ClearBackground()
        {
            this.BackColor = Color.White;
        }

        public double ValueAsDouble
        {
            get
            {
                double Result;

                // Name and Note boxes always read as 0. Other types read as 0 unless the text
                // passes both IsValid and IsNumeric, so "12.5" in a Speed box gives 0 because
                // Speed requires a whole number.
                if (ValidationType == Vtype.Name ||
                    ValidationType == Vtype.Note)
                    Result = 0;
                else
                {
                    if (IsValid() && IsNumeric(this.Text))
                    { // must have passed validation!
                        try
                        {
                            Result = Convert.ToDouble(this.Text, Program.USA);
                        }
                        catch
                        {
                            Result = 0;
                        }
                    }
                    else
                        Result = 0;
                }
                return Result;
            }
            set
            {
                try
                {
                    // Only Number boxes take the value, with one decimal place: 3.14159 becomes
                    // "3.1" and 2 becomes "2.0". Every other type gets empty text.
                    if (ValidationType == Vtype.Number)
                        this.Text = value.ToString("0.0", Program.USA);
                    else
                        this.Text = "";
                }
                catch
                {
                }
            }
        }

        public int ValueAsSpeed
        {
            get
            {
                // Returns 0 for non-Speed boxes, or when the text does not parse as a number.
                if (ValidationType != Vtype.Speed)
                    return 0;
                else
                {
                    if (IsNumeric(this.Text))
                    {
                        return int.Parse(this.Text);
                    }
                    else
                        return 0;
                }
            }
            set
            {
                if (ValidationType == Vtype.Name ||
                    ValidationType == Vtype.Note)
                {
                    this.Text = "";
                }
                else
                {
                        // The "###0" format writes a whole number with no group separators and at
                        // least one digit, so 0 gives "0" and 1234 gives "1234".
                        this.Text = value.ToString("###0", Program.USA);
                        if (IsValid())
                            this.BackColor = Color.White;
                }
            }
        }


        public double ValueAsWholeNumber
        {
            set
            {
                if (ValidationType == Vtype.Name ||
                    ValidationType == Vtype.Note)
                {
                    this.Text = "";
                }
                else
                {
                    if (ValidationType != Vtype.Name && ValidationType != Vtype.Note)
                        this.Text = value.ToString("###0", Program.USA);
                    if (IsValid())
                        this.BackColor = Color.White;
                }
            }
        }

        private bool IsValid()
        {
            // ReadOnly and hidden boxes pass before any type check, so they are never rewritten or
            // marked red by Valid.
            if (this.ReadOnly)
                return true;

            // These characters, plus a leading underscore, are rejected in a Name.
            char[] invalidTextChars = new char[] 
            { '~', '#', '%', '&', '*', '{', '}', '<', '>', '?', ':', '\\', '/', '"', '|' };

            if (!Visible)
                return true;

            switch (this.ValidationType)
            {
                case Vtype.Name:
                    // An empty Name fails without a message. Otherwise the trimmed text is written
                    // back, firing TextChanged, before the character check.
                    if (String.IsNullOrEmpty(this.Text))
                        return false;

                    this.Text = this.Text.Trim();
                    if ((this.Text.IndexOfAny(invalidTextChars) >= 0) || this.Text.StartsWith("_"))
                    {
                        MessageBox.Show(Strings.ERR_INVALIDFILENAME, "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    return true;

                case Vtype.Number:
                    return IsNumeric(this.Text);

                case Vtype.Speed:
                    // Speed accepts whole numbers of zero and more, the text that ValueAsSpeed
                    // parses.
                    int iSpeed;
                    return int.TryParse(this.Text, out iSpeed) && iSpeed >= 0;

                case Vtype.None:
                case Vtype.Note:
                    // Note and None always pass, but each check replaces the listed characters
                    // with underscores, so "a,b" becomes "a_b".
                    this.Text = SanitizeString(this.Text);
                    return true;

                // Any enum value not named above passes.
                default:
                    return true;
            }
        }

        private bool IsNumeric(string text)
        {
            // Any parse failure is reported as false rather than thrown.
            try
            {
                // Values are written with Program.USA, so they are read back with it.
                double.Parse(text, Program.USA);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string SanitizeString(string Result)
        {
            // Each character of the literal is replaced by '_' in turn. A new string is returned
            // and the caller's string is left as it was.
            for (int i = 0; i < ("~`\\|µ§¤,").Length; i++)
            {
                Result = Result.Replace(("~`\\|µ§¤,")[i], '_');
            }
            return Result;
        }

    }  // END class fcVTextBox

} // END namespace
