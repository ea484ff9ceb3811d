/*
 * Handler signature that takes the sender and the drawer's ActionBarDrawerEventArgs.
 */
namespace NorreNex
{
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}
