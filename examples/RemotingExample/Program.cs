// The remoting library's example: signs in to a PIM server and prints what it holds.
namespace RemotingExample
{
    using System;
    using System.Linq;
    using torlaNex.Remoting;
    using torlaNex.Remoting.Objects;

    public static class Program
    {
        /// <summary>
        /// Usage: RemotingExample &lt;url&gt; &lt;user&gt; &lt;password&gt; [environment]
        ///    or: RemotingExample &lt;url&gt; --apikey &lt;key&gt; &lt;user&gt;
        /// </summary>
        public static int Main(string[] args)
        {
            // Only a second argument of exactly "--apikey" selects the key form; any other second
            // argument is read as the user name of the password form.
            var byKey = args.Length > 1 && args[1] == "--apikey";
            // The key form needs four arguments and the password form three, so "url --apikey key"
            // alone stops here with exit code 2.
            if (args.Length < (byKey ? 4 : 3))
            {
                Console.Error.WriteLine("usage: RemotingExample <url> <user> <password> [environment] | <url> --apikey <key> <user>");
                return 2;
            }

            var url = args[0];
            // In the key form args[2] is the key; in the password form the environment is passed
            // as null when no fourth argument was given.
            var manager = byKey
                ? RemoteManager.CreateInstance(url, args[2])
                : RemoteManager.CreateInstance(url, args[1], args[2], args.Length > 3 ? args[3] : null);

            Console.WriteLine("Server status: " + manager.ServerStatus(url));
            // The user name follows the key in the key form and is the second argument otherwise.
            var username = byKey ? args[3] : args[1];
            var user = manager.UserService.GetUserByUsername(username);
            // A missing user ends the run with exit code 1, before any model or entity data is
            // read.
            if (user == null)
            {
                Console.Error.WriteLine($"no user {username}");
                return 1;
            }

            Console.WriteLine($"User: {user.Username} <{user.Email}>");
            Console.WriteLine("Environments: " + string.Join(", ", manager.GetEnvironmentsForEmail(url, user.Email).Keys));
            Console.WriteLine("Entity types: " + string.Join(", ", manager.ModelService.GetAllEntityTypes().Select(t => t.Id)));

            // Entity 100 here and channel 1 below are fixed ids, and the entity is asked for at
            // the DataAndLinks level so that its links can be listed as well.
            var entity = manager.DataService.GetEntity(100, LoadLevel.DataAndLinks);
            Console.WriteLine($"Entity {entity.Id} ({entity.EntityType.Id}):");
            foreach (var field in entity.Fields)
            {
                Console.WriteLine($"  {field.FieldType.Id} = {field.Data}");
            }

            foreach (var link in entity.Links)
            {
                Console.WriteLine($"  link {link.LinkType.Id}: {link.Source.Id} -> {link.Target.Id}");
            }

            Console.WriteLine("Products of channel 1: " + string.Join(", ", manager.ChannelService.GetEntityIdsForChannelAndEntityType(1, "Product")));
            Console.WriteLine("Structure of product 100: " + string.Join(", ", manager.ChannelService.GetAllStructureEntitiesForEntityInChannel(1, 100).Select(s => s.Path)));
            Console.WriteLine("Connector states: " + manager.UtilityService.GetAllConnectorStates().Count);
            Console.WriteLine("Print editions: " + string.Join(", ", manager.PrintService.GetAllEditions().Select(e => e.text)));
            return 0;
        }
    }
}
