/*
 * Runs once when the form loads. It reads a text file line by line into one string, or uses a
 * built-in string if reading throws, then passes that string to BankCard.ExtractInfo and lists the
 * results in the LB_out list box. If extraction succeeds it shows the three tracks. Then, for each
 * of the IATA and ABA views whose Valid flag is set, it shows the card's fields, and it breaks
 * down the account number only when that number reports itself valid.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Nautilus.CCPLib;
namespace SimpleMobileTest
{
    public partial class Form1 : Form
    {
        public Form1 ()
        {
            // InitializeComponent must run first, because it creates LB_out and attaches
            // Form1_Load to the Load event, and the handler below depends on both.
            InitializeComponent();
        }

        private void Form1_Load (object sender, EventArgs e)
        {
            // Starts empty so that the appended lines build on it; the catch replaces it
            // completely, discarding any lines read before the failure.
            string buf = "";
            // if you have file open
            try
            {
                // If the file cannot be opened, the constructor throws and control jumps straight
                // to the catch.
                StreamReader sr = new StreamReader("example.txt");
                string temp_buff;
                
                while( (temp_buff = sr.ReadLine()) != null )
                {
                    // ReadLine strips line endings and nothing is inserted between lines, so lines
                    // "ab" and "cd" become "abcd".
                    buf += temp_buff;
                }
            }
            // else have unexcepted exception - use by default bank card from example at program
            catch (Exception ex)
            {
                // Shows the full exception text in a modal box; execution continues to the
                // fallback once the user closes it.
                MessageBox.Show(ex.ToString());
                // Any exception while opening or reading leads here, so the parse below always
                // receives some input.
                buf = "---BEGIN---%B5455348229136504^SAMPLE/TESTER             ^1202101000002520000000252000000" +
                      "?;5455348229136504=12021010000025200000" +
                      "?----END----";
            }

            BankCard test = new BankCard();
            // Only a true result prints parsed data; false adds the single failure line at the
            // end.
            if ( test.ExtractInfo (buf) == true)
            {
                LB_out.Items.Add("Extract data from BankCard compleate!");
                LB_out.Items.Add("Track1: " + test.Track1.ToString());
                LB_out.Items.Add("Track2: " + test.Track2.ToString());
                LB_out.Items.Add("Track3: " + test.Track3.ToString());
                // Each format block is gated by its own Valid flag, so the track-1 and track-2
                // sections may appear together, alone or not at all.
                if (test.IATAData.Valid == true)
                {
                    IATATrackFormat card_format = test.IATAData;

                    LB_out.Items.Add("Data form track1 (IATA format)");
                    LB_out.Items.Add("  First Name: " + card_format.FirstName);
                    LB_out.Items.Add("  Surname: " + card_format.Surname);
                    LB_out.Items.Add("  PAN: " + card_format.PAN.ToString());
                    // The account number line above prints regardless; its component breakdown
                    // prints only when it reports itself valid.
                    if (card_format.PAN.Valid == true)
                    {
                        PrimaryAccountNumber pan = card_format.PAN;
                        LB_out.Items.Add("    CountryCode: " + pan.CountryCode );
                            LB_out.Items.Add("    Individual Account Ident.: " + pan.IndividualAccountIdentifier );
                            LB_out.Items.Add("    Issure Identifire: " + pan.IssuerIdentifier );
                            LB_out.Items.Add("    Issure Identifire Number: " + pan.IssuerIdentifierNumber );
                            LB_out.Items.Add("    Major Industry Ident.: " + pan.MajorIndustryIdentifier );
                    }
                    // The expiry month and year are shown either way; IsDateValid only chooses the
                    // label.
                    if (card_format.IsDateValid == true)
                        LB_out.Items.Add("  Expiry date(valid): Month " + card_format.ExpiryMonth.ToString() +
                            " Year " + card_format.ExpiryYear.ToString());
                    else
                        LB_out.Items.Add("  Expiry date(invalid): Month " + card_format.ExpiryMonth.ToString() +
                            " Year " + card_format.ExpiryYear.ToString());
                    LB_out.Items.Add("  Service Code: " + card_format.ServiceCode);
                    LB_out.Items.Add("  Country Code: " + card_format.CountryCode);
                    LB_out.Items.Add("  Discretionary Data: " + card_format.DiscretionaryData);
                }

                // Follows the same layout as the IATA block but has no name fields.
                if (test.ABAData.Valid == true)
                {
                    ABATrackFormat card_format = test.ABAData;

                    LB_out.Items.Add("Data form track2 (ABA format):");
                    LB_out.Items.Add("  PAN: " + card_format.PAN.ToString());
                    if (card_format.PAN.Valid == true)
                    {
                        PrimaryAccountNumber pan = card_format.PAN;
                        LB_out.Items.Add("    CountryCode: " + pan.CountryCode );
                            LB_out.Items.Add("    Individual Account Ident.: " + pan.IndividualAccountIdentifier );
                            LB_out.Items.Add("    Issure Identifire: " + pan.IssuerIdentifier );
                            LB_out.Items.Add("    Issure Identifire Number: " + pan.IssuerIdentifierNumber );
                            LB_out.Items.Add("    Major Industry Ident.: " + pan.MajorIndustryIdentifier );
                    }
                    if (card_format.IsDateValid == true)
                        LB_out.Items.Add("  Expiry date(valid): Month " + card_format.ExpiryMonth.ToString() +
                            " Year " + card_format.ExpiryYear.ToString());
                    else
                        LB_out.Items.Add("  Expiry date(invalid): Month " + card_format.ExpiryMonth.ToString() +
                            " Year " + card_format.ExpiryYear.ToString());
                    LB_out.Items.Add("  Service Code: " + card_format.ServiceCode);
                    LB_out.Items.Add("  Country Code: " + card_format.CountryCode);
                    LB_out.Items.Add("  Discretionary Data: " + card_format.DiscretionaryData);
                }
            }
            else
                LB_out.Items.Add("Extract data from BankCard failed!");
        }
    }
}
