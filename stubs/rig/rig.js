// Stand-in for one diskless mining rig: its HTTP API on port 80 (/Server/GetMinerInformation,
// /Server/UpdateMinerName) and its SSH server on port 22, both on the rig's own ip.
// Usage: node rig.js STATEFILE   (JSON: ip, minerName, millId, key, uContent, cards[])
// Every exec'd SSH command line is appended to STATEFILE + ".commands".
'use strict';
const fs = require('fs');
const http = require('http');
const crypto = require('crypto');
const { Server } = require('ssh2');

const stateFile = process.argv[2];
if (!stateFile) { console.error('usage: node rig.js STATEFILE'); process.exit(2); }
const load = () => JSON.parse(fs.readFileSync(stateFile, 'utf8'));
const ip = load().ip;

function reply(res, obj) {
  res.writeHead(200, { 'Content-Type': 'application/json; charset=utf-8' });
  res.end(JSON.stringify(obj));
}

http.createServer((req, res) => {
  const url = new URL(req.url, 'http://rig');
  const state = load();
  if (url.pathname === '/Server/GetMinerInformation') {
    const cards = state.cards || [];
    const sum = cards.reduce((t, c) => t + (parseFloat(c.gpuHash) || 0), 0);
    reply(res, { code: 0, data: {
      zHashrate: String(Math.round(sum * 1000) / 1000),
      millId: state.millId, uContent: state.uContent, minerName: state.minerName,
      minerInfor: cards.map(c => ({ gpuHash: c.gpuHash, temp: c.temp, fan: c.fan })) } });
  } else if (url.pathname === '/Server/UpdateMinerName') {
    const q = url.searchParams;
    if (q.get('millId') !== state.millId) return reply(res, { code: 1, msg: 'millId错误' });
    if (q.get('key') !== state.key) return reply(res, { code: 1, msg: 'key错误' });
    state.minerName = q.get('name') || '';
    fs.writeFileSync(stateFile, JSON.stringify(state, null, 2));
    reply(res, { code: 0, msg: 'ok' });
  } else {
    res.writeHead(404); res.end();
  }
}).listen(80, ip);

const { privateKey } = crypto.generateKeyPairSync('rsa', {
  modulusLength: 2048,
  publicKeyEncoding: { type: 'pkcs1', format: 'pem' },
  privateKeyEncoding: { type: 'pkcs1', format: 'pem' },
});

// Algorithms SSH.NET 2020.0.2 also knows, so that they negotiate (no hmac-sha2-512: that
// client fails to derive its 64-byte key after a SHA-1 kex such as diffie-hellman-group14-sha1).
const algorithms = {
  kex: ['curve25519-sha256', 'curve25519-sha256@libssh.org', 'ecdh-sha2-nistp256',
    'diffie-hellman-group14-sha256', 'diffie-hellman-group14-sha1'],
  serverHostKey: ['rsa-sha2-512', 'rsa-sha2-256', 'ssh-rsa'],
  cipher: ['aes128-ctr', 'aes192-ctr', 'aes256-ctr'],
  hmac: ['hmac-sha2-256', 'hmac-sha1'],
  compress: ['none'],
};

new Server({ hostKeys: [privateKey], algorithms }, (client) => {
  client.on('authentication', (ctx) => {
    if (ctx.method === 'password' && ctx.username === 'root' && ctx.password === '<ssh-password>') ctx.accept();
    else ctx.reject(['password']);
  });
  client.on('session', (accept) => {
    accept().on('exec', (acceptExec, rejectExec, info) => {
      const stream = acceptExec();
      fs.appendFileSync(stateFile + '.commands', info.command + '\n');
      stream.exit(0);
      stream.end();
    });
  });
  client.on('error', () => {});
}).listen(22, ip, () => console.log('rig ' + ip + ' up: http :80, ssh :22'));
