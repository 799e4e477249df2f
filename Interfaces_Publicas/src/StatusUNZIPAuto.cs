/*
 * Callback taking a single status message string from an unzip step.
 */
namespace Interfaces_Publicas
{
    public delegate void StatusUNZIPAuto(string men);
}
