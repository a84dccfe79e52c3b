/// <summary>
/// Game functions whose shown name QMLanguageTools gives.
/// </summary>
public enum QMFUN_CUSTOM_DIALOGUE
{
    QMFUN_M_BAG,
}
