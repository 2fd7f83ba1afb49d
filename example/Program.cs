// Runs each input line as a host command and prints its result.
var host = new Host();
for (string line; (line = System.Console.ReadLine()) != null;)
{
  System.Console.WriteLine(host.Run(line));
}
