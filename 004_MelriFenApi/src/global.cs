global using System.Collections.Generic;
global using System.Linq;
global using System.Linq.Expressions;
global using System.Net;
global using System.Net.Http;
global using System.Reflection;
global using System.Threading.Tasks;
global using Realms;
