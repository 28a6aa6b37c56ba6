/*
 * Holds a single settable email string and nothing else.
 */
namespace Licensing.GUI.Controls;

public class RepeatedEmail
{
    public string Email { get; set; }
}
