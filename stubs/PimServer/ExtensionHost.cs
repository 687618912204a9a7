// Stand-in for the PIM server: its part for the extensions it loads. It creates them, sets their
// Context, raises their events one at a time and serves their typed commands.
namespace PimServer
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Newtonsoft.Json.Linq;
    using torlaNex.Remoting;
    using torlaNex.Remoting.Dto;
    using torlaNex.Remoting.Extension;
    using torlaNex.Remoting.Extension.Interface;
    using torlaNex.Remoting.Log;
    using torlaNex.Remoting.Objects;

    /// <summary>
    /// Writes an extension's log to the console.
    /// </summary>
    public class ConsoleLog : IExtensionLog
    {
        private readonly string extensionId;

        public ConsoleLog(string extensionId)
        {
            this.extensionId = extensionId;
        }

        public void Log(LogLevel level, string message) => Console.WriteLine($"[{this.extensionId}] {level}: {message}");

        public void Log(LogLevel level, string message, Exception ex) => this.Log(level, message + Environment.NewLine + ex);
    }

    public class ExtensionHost
    {
        private readonly PimModel model;

        private readonly BlockingCollection<Action> events = new BlockingCollection<Action>();

        private int pending;

        public ExtensionHost(PimModel model, string url)
        {
            this.model = model;
            foreach (var extension in model.Extensions)
            {
                var instance = Activator.CreateInstance(Type.GetType(extension.Type, true));
                var settings = new Dictionary<string, string>((Dictionary<string, string>)instance.GetType().GetProperty("DefaultSettings").GetValue(instance));
                foreach (var setting in extension.Settings)
                {
                    settings[setting.Key] = setting.Value;
                }

                instance.GetType().GetProperty("Context").SetValue(instance, new torlaNexContext
                {
                    ExtensionId = extension.Id,
                    Settings = settings,
                    ExtensionManager = RemoteManager.CreateInstance(url, extension.ApiKey),
                    Logger = new ConsoleLog(extension.Id),
                });
                this.Extensions[extension.Id] = instance;
            }

            new Thread(this.Run) { IsBackground = true, Name = "extension events" }.Start();
        }

        public Dictionary<string, object> Extensions { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Blocks until every raised event, and every event that those raised, has run.
        /// </summary>
        public void WaitIdle()
        {
            SpinWait.SpinUntil(() => Volatile.Read(ref this.pending) == 0);
        }

        /// <summary>
        /// Fields of an entity were saved: each channel that holds it hears of the change.
        /// </summary>
        public void EntityUpdated(int entityId, string fieldTypeIds)
        {
            this.ForChannels(entityId, (l, c) => l.ChannelEntityUpdated(c, entityId, fieldTypeIds));
        }

        /// <summary>
        /// Runs one typed command, which changes the model and raises the events that the change
        /// gives, and waits for them. Returns what to print.
        /// </summary>
        public string Command(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var result = "ok";
            int Number(int index) => int.Parse(words[index]);
            string Text(int from) => string.Join(" ", words.Skip(from));
            switch (words.FirstOrDefault())
            {
                case "publish":
                    this.Raise<IChannelListener>(l => l.Publish(Number(1)));
                    break;
                case "unpublish":
                    this.Raise<IChannelListener>(l => l.UnPublish(Number(1)));
                    break;
                case "synchronize":
                    this.Raise<IChannelListener>(l => l.Synchronize(Number(1)));
                    break;
                case "copyassortment":
                    this.Raise<IChannelListener>(l => l.AssortmentCopiedInChannel(Number(1), Number(2), Number(3), words[4]));
                    break;
                case "set":
                    lock (this.model)
                    {
                        this.model.Entity(Number(1)).Fields[words[2]] = Text(3);
                    }

                    this.EntityUpdated(Number(1), words[2]);
                    break;
                case "fieldset":
                    this.ForChannels(Number(1), (l, c) => l.ChannelEntityFieldSetUpdated(c, Number(1), words[2]));
                    break;
                case "specadded":
                    this.SetSpecificationField(Number(1), words[2], Text(3));
                    this.ForChannels(Number(1), (l, c) => l.ChannelEntitySpecificationFieldAdded(c, Number(1), words[2]));
                    break;
                case "specupdated":
                    this.SetSpecificationField(Number(1), words[2], Text(3));
                    this.ForChannels(Number(1), (l, c) => l.ChannelEntitySpecificationFieldUpdated(c, Number(1), words[2]));
                    break;
                case "delete":
                    this.Delete(Number(1));
                    break;
                case "link":
                    this.Link(words[1], Number(2), Number(3), words.Length > 4 ? Number(4) : null);
                    break;
                case "updatelink":
                    var updated = this.model.Links.First(l => l.Id == Number(1));
                    lock (this.model)
                    {
                        updated.Index = Number(2);
                    }

                    this.ForChannels(updated.SourceId, (l, c) => l.ChannelLinkUpdated(c, updated.SourceId, updated.TargetId, updated.LinkTypeId, updated.LinkEntityId));
                    break;
                case "unlink":
                    var removed = this.model.Links.First(l => l.Id == Number(1));
                    var channels = this.ChannelsOf(removed.TargetId).Intersect(this.ChannelsOf(removed.SourceId)).ToList();
                    lock (this.model)
                    {
                        this.model.Links.Remove(removed);
                    }

                    channels.ForEach(c => this.Raise<IChannelListener>(l => l.ChannelLinkDeleted(c, removed.SourceId, removed.TargetId, removed.LinkTypeId, removed.LinkEntityId)));
                    break;
                case "cvl":
                    lock (this.model)
                    {
                        var value = this.model.Cvls.First(c => c.Id == words[1]).Values.First(v => v.Key == words[2]);
                        if (value.Value is JObject languages)
                        {
                            languages[words[3]] = Text(4);
                        }
                        else
                        {
                            value.Value = Text(3);
                        }
                    }

                    this.Raise<ICVLListener>(l => l.CVLValueUpdated(words[1], words[2]));
                    break;
                case "test":
                    result = (string)this.Extensions[words[1]].GetType().GetMethod("Test").Invoke(this.Extensions[words[1]], null);
                    break;
                default:
                    return "commands: publish|unpublish|synchronize <channel>, copyassortment <channel> <assortment> <target> <type>, " +
                           "set <entity> <field> <value>, fieldset <entity> <name>, specadded|specupdated <entity> <field> <value>, delete <entity>, " +
                           "link <link type> <source> <target> [link entity], updatelink <link> <index>, unlink <link>, " +
                           "cvl <cvl> <key> [language] <text>, test <extension>";
            }

            this.WaitIdle();
            return result;
        }

        private List<int> ChannelsOf(int entityId)
        {
            lock (this.model)
            {
                return this.model.Channels.Where(c => this.model.InChannel(c, entityId)).ToList();
            }
        }

        private void SetSpecificationField(int entityId, string fieldTypeId, string value)
        {
            lock (this.model)
            {
                this.model.Entity(entityId).SpecificationFields[fieldTypeId] = value;
            }
        }

        private void ForChannels(int entityId, Action<IChannelListener, int> action)
        {
            foreach (var channel in this.ChannelsOf(entityId))
            {
                this.Raise<IChannelListener>(l => action(l, channel));
            }
        }

        private void Link(string linkTypeId, int sourceId, int targetId, int? linkEntityId)
        {
            var before = this.ChannelsOf(targetId);
            lock (this.model)
            {
                this.model.Links.Add(new ModelLink
                {
                    Id = this.model.Links.Max(l => l.Id) + 1, LinkTypeId = linkTypeId, SourceId = sourceId, TargetId = targetId, LinkEntityId = linkEntityId,
                });
            }

            foreach (var channel in this.ChannelsOf(sourceId))
            {
                if (!before.Contains(channel))
                {
                    this.Raise<IChannelListener>(l => l.ChannelEntityAdded(channel, targetId));
                }

                this.Raise<IChannelListener>(l => l.ChannelLinkAdded(channel, sourceId, targetId, linkTypeId, linkEntityId));
            }
        }

        /// <summary>
        /// The listeners get the entity as it was, with its links, before it left the model.
        /// </summary>
        private void Delete(int entityId)
        {
            var channels = this.ChannelsOf(entityId);
            Entity entity;
            lock (this.model)
            {
                entity = DtoFactory.EntityFromDto(
                    this.model.ToDto(this.model.Entity(entityId), LoadLevel.DataAndLinks),
                    DtoFactory.EntityTypesFromDtos(this.model.EntityTypes),
                    DtoFactory.LinkTypesFromDtos(this.model.LinkTypes));
                this.model.Entities.RemoveAll(e => e.Id == entityId);
                this.model.Links.RemoveAll(l => l.SourceId == entityId || l.TargetId == entityId);
            }

            channels.ForEach(c => this.Raise<IChannelListener>(l => l.ChannelEntityDeleted(c, entity)));
        }

        private void Raise<T>(Action<T> action)
        {
            foreach (var listener in this.Extensions.Values.OfType<T>())
            {
                Interlocked.Increment(ref this.pending);
                this.events.Add(() => action(listener));
            }
        }

        private void Run()
        {
            foreach (var action in this.events.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Console.WriteLine("extension event failed: " + e);
                }
                finally
                {
                    Interlocked.Decrement(ref this.pending);
                }
            }
        }
    }
}
