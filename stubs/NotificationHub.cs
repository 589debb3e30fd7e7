// Stand-in for the notification hub client (WindowsAzure.Messaging), whose service cannot be
// reached here: it keeps each registration it is given under a new id, as the hub would hold it,
// and prints it.
using System;
using System.Collections.Generic;
using Android.Content;

namespace WindowsAzure.Messaging
{
    public class NotificationHub
    {
        public static readonly List<Registration> Registrations = new List<Registration>();
        private readonly string _hubName;

        public NotificationHub(string notificationHubPath, string connectionString, Context context)
        {
            _hubName = notificationHubPath;
        }

        public Registration Register(string pnsHandle, params string[] tags)
        {
            var registration = new Registration { RegistrationId = Guid.NewGuid().ToString(), PNSHandle = pnsHandle, Tags = tags };
            Registrations.Add(registration);
            Console.WriteLine($"hub {_hubName}: registration {registration.RegistrationId}, tags {string.Join(", ", tags)}");
            return registration;
        }
    }

    public class Registration
    {
        public string RegistrationId { get; set; }
        public string PNSHandle { get; set; }
        public string[] Tags { get; set; }
    }
}
