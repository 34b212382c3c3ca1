<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in answer of the update server, served by `python3 -m http.server` (see README):
     the version that UpdateChecker.GetRemoteVersion reads. -->
<currentVersion>
  <major>1</major>
  <minor>2</minor>
  <revision>0</revision>
  <build>0</build>
</currentVersion>
