namespace Quasaren.Forms.Controls.Screenshot
{
}
