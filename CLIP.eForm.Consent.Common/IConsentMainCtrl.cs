namespace CLIP.eForm.Consent.Common
{
    /// <summary>
    /// Contract of a consent UI plug-in control: the host hands its call parameters over through CallParam.
    /// </summary>
    public interface IConsentMainCtrl
    {
        object CallParam { get; set; }
    }
}
