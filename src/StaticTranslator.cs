/// <summary>
/// Declares an empty StaticTranslator class with no members or behaviour.
/// </summary>
public class StaticTranslator
{
    
    

}
