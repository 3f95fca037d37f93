/*
 * Builds a small channel and OPC tree under one Server and then moves a value each way through the
 * OPC item. The client, group and item refer to each other by the names they were added under, not
 * by object references. The run ends by saving the tree to a temporary file, loading it back and
 * listing it, and only then disconnects.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CyveDex.Channels;
using CyveDex.Servers.OpcClient;
using OpcServerStandIn;

namespace CyveDex.Example
{
	/// <summary>
	/// Does the runtime environment's part: builds a configuration with channels and OPC objects,
	/// connects it to the OPC server (here the stand-in), saves it and loads it back.
	/// Arguments: the item ID and the number that the device side writes.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			// With no arguments the example uses item "Tank.Level" and the number 2.5.
			string itemID = args.Length > 0 ? args[0] : "Tank.Level";
			// The number is parsed with the invariant culture, so "12.5" reads the same whatever
			// the machine's culture is.
			double number = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 2.5;
			OpcServer.Register();

			Server server = new Server();
			NumericChannel setpoint = new NumericChannel();
			setpoint.Units = "m";
			setpoint.Format = "F";
			setpoint.DecimalDigits = 2;
			server.Children.Add("Setpoint", setpoint);
			BooleanChannel pump = new BooleanChannel();
			pump.TrueText = "Running";
			pump.FalseText = "Stopped";
			pump.Value = Values.Values.True;
			server.Children.Add("Pump", pump);
			Client client = new Client();
			client.Server = "Plant.Server";
			server.Children.Add("Client", client);
			Group group = new Group();
			// The group names its client by the child name it was added under, "Client";
			// item.Group does the same for "Group".
			group.Client = "Client";
			group.UpdateRate = 0.5;
			server.Children.Add("Group", group);
			Item item = new Item();
			item.Group = "Group";
			item.ItemID = itemID;
			server.Children.Add("Level", item);

			server.Connect();
			Console.WriteLine("VendorInfo: " + client.VendorInfo);
			OpcServer.Write(itemID, number);
			Console.WriteLine("Device wrote " + number + " to " + itemID + "; Item Level reads " + item.Value);
			// Half the number goes the other way, from the setpoint through the item to the
			// server. With 12.5, OpcServer.Read then gives 6.25.
			setpoint.Value = new Values.Double(number / 2);
			item.Value = setpoint.Value;
			Console.WriteLine("Item Level set to Setpoint " + setpoint + " " + setpoint.Units + "; the server holds " + OpcServer.Read(itemID));

			string file = Path.Combine(Path.GetTempPath(), "backend-example.cfg");
			BinaryFormatter formatter = new BinaryFormatter();
			using (Stream stream = File.Create(file))
				formatter.Serialize(stream, server);
			Server loaded;
			using (Stream stream = File.OpenRead(file))
				loaded = (Server)formatter.Deserialize(stream);
			Console.WriteLine("Loaded from " + file + ":");
			// Each child is printed with the object's own text, so the pump shows "Running" rather
			// than a raw value.
			foreach (string name in loaded.Children.GetNames())
				Console.WriteLine("  " + name + ": " + loaded.FindObject(name));

			// Only the original server is disconnected; the loaded copy was never connected.
			server.Disconnect();
			Console.WriteLine("Disconnected");
		}
	}
}
