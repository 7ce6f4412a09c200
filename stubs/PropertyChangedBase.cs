// Stand-in for Caliburn.Micro's PropertyChangedBase (Caliburn.Micro is not served by NuGet here):
// only the members that TCPConnect calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Caliburn.Micro
{
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyOfPropertyChange<T>(Expression<Func<T>> property)
        {
            // This raises on the calling thread. Caliburn.Micro raises on the UI thread.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }
    }
}
