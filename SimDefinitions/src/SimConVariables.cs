namespace SimDefinitions
{
}
