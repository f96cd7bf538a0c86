namespace TopshelfService
{
    partial class Service
    {
    }
}
